/*
 * Spawns a prefab on every client under one shared network view id, allocated locally and sent by
 * buffered RPC.
 */
using UnityEngine;

[RequireComponent(typeof(PhotonView))]
public class ManualPhotonViewAllocator : MonoBehaviour
{
	public GameObject Prefab;

    public void AllocateManualPhotonView()
    {
        PhotonView photonView = gameObject.GetPhotonView();
        if (photonView == null)
        {
            Debug.LogError("Can't do manual instantiation without PhotonView component.");
            return;
        }

        //Allocate unique viewID and use to RPC spawn prefab for all players.
        int viewID = PhotonNetwork.AllocateViewID();

        // AllBuffered also replays the call for players who join later.
        photonView.RPC("InstantiateRpc", PhotonTargets.AllBuffered, viewID);
    }

    [PunRPC]
    public void InstantiateRpc(int viewID)
    {
        //Instantiate the prefab gameobject with the allocated viewID.
		GameObject obj = Instantiate(Prefab, InputToEvent.inputHitPos + new Vector3(0, 5, 0), Quaternion.identity) as GameObject;
        obj.GetPhotonView().viewID = viewID;
        // The prefab must carry OnClickDestroy, whose DestroyByRpc flag is set here.
        obj.GetComponent<OnClickDestroy>().DestroyByRpc = true;
    }
}
