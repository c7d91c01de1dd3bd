// Stand-ins for plug-in namespaces that the scripts import but whose members they never use
// (MasterAudio, Anti-Cheat Toolkit, Unity's SocialPlatforms, HOTween's curves). A namespace is only
// seen across assemblies when it holds a type, so each holds one internal placeholder.
namespace DarkTonic.MasterAudio { internal static class Placeholder { } }
namespace CodeStage.AntiCheat.ObscuredTypes { internal static class Placeholder { } }
namespace UnityEngine.SocialPlatforms { internal static class Placeholder { } }
namespace Holoville.HOTween.Curves { internal static class Placeholder { } }
