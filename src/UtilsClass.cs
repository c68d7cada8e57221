/*
 * Maps a car object's name to an index: PlayerCar gives -1, and ComputerCar-n gives n-1 for n from
 * 1 to 8.
 */
using System;
using UnityEngine;

[Serializable]
public class UtilsClass : MonoBehaviour
{
    public static int GetCarIndex(String carName) 
    {
        // Unknown names fall through to 0, the same as ComputerCar-1, and a null name throws on
        // Equals.
        int carIndex = 0;

        if (carName.Equals("PlayerCar"))
            carIndex = -1;
        else if (carName.Equals("ComputerCar-1"))
            carIndex = 0;
        else if (carName.Equals("ComputerCar-2"))
            carIndex = 1;
        else if (carName.Equals("ComputerCar-3"))
            carIndex = 2;
        else if (carName.Equals("ComputerCar-4"))
            carIndex = 3;
        else if (carName.Equals("ComputerCar-5"))
            carIndex = 4;
        else if (carName.Equals("ComputerCar-6"))
            carIndex = 5;
        else if (carName.Equals("ComputerCar-7"))
            carIndex = 6;
		else if(carName.Equals("ComputerCar-8"))
            carIndex=7;
        return carIndex;
    }
}
