/*
 * Opens a fixed invite link through Application.OpenURL when discordinv is called.
 */
using UnityEngine;

public class scinv : MonoBehaviour
{
  public void discordinv(){
    Application.OpenURL("https://discord.gg/exampleinvite");
  }
}
