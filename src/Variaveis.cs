/*
 * Static values shared by all scripts: the running score and pickup counters.
 */
using UnityEngine;

public class Variaveis : MonoBehaviour
{
    public static int score = 0;
    public static int check = 0;
    public static int mCheck = 0;
    public static int checkCozinha = 0;
    public static int CheckMesa = 0;
}
