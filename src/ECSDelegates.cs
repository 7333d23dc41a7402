/*
 * Building-placement callback: takes a uid, grid row and column and world position, returns a
 * bool, and hands back the entity through out.
 */
using UnityEngine;
using UnityEngine.AI;

public delegate bool CreateBuildingDelegate(string uid, int row, int col, Vector3 pos, out Entity buildingEntity);
