// Stand-in for the Facebook SDK for Unity (Facebook.Unity), a sign-in service that is not served
// here: PlayerAnimator names the namespace and uses nothing from it, so it is the namespace alone.
namespace Facebook.Unity
{
}
