// Stand-in of the TeldetixAli ad-banner SDK: no ad service is reached; a banner only logs what it would do.
using UnityEngine;

public static class TeldetixAli
{
    public enum TeldetixAdPostion { banner_Top }

    public static void ShowAddBanner(TeldetixAdPostion position) => Debug.Log("banner " + position);

    public static void HideAddBanner() => Debug.Log("banner hidden");
}
