/*
 * Static game-wide values: a per-level gift count table and three counters that KeyScript
 * increments when the player touches a matching tagged object.
 */
using UnityEngine;

namespace Assets.Scripts
{
    class Constant
    {
        public Constant()
        {

        }
        public static int[] NumberOfGift = {  4, 10, 10, 20, 23, 20, 29, 11, 11, 12, 18, 10, 16, 21, 22, 18, 17, 24, 44, 30 }; //kich thuoc mang = so man;
        public static int chiaVang = 0; 
        public static int chiaDo = 0;
        public static int chiaBac = 0;
    }
}
