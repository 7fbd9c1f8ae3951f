using UnityEngine;

public partial class deal_CardsV2 : MonoBehaviour
{
}
