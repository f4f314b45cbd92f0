// Stand-in: the namespaces that GameManager.cs imports and calls nothing in (DOTween, Google Mobile Ads,
// Unity's scene management). A namespace declared empty is only seen inside its own compilation, so this
// file is compiled with src/.
namespace DG.Tweening
{
}

namespace GoogleMobileAds.Api
{
}

namespace UnityEngine.SceneManagement
{
}
