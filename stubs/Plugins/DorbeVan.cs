// Stand-in of the DorbeVan ad-banner SDK: no ad service is reached; a banner only logs what it would do.
using UnityEngine;

public static class DorbeVan
{
    public enum TeldetixAdPostion { BANNERTOP, BANNERLEFT, BANNERRIGHT, BottomRight }

    public static void ShowAddBanner(TeldetixAdPostion position) => Debug.Log("banner " + position);

    public static void HideAddBanner() => Debug.Log("banner hidden");
}
