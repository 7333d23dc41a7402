/*
 * One open region of a generated level: the tiles that can be walked between without crossing a
 * wall. The centre is the average tile, and the extremes are the tiles with the largest x, the
 * largest y and the smallest y. The largest region of a level is its main room.
 */
using System.Collections.Generic;

public class MapRoom
{
    public List<Coord> tiles;
    public bool isMainRoom;

    public int CenterX { get; private set; }
    public int CenterY { get; private set; }
    public Coord RightMostTile { get; private set; }
    public Coord TopMostTile { get; private set; }
    public Coord BottomMostTile { get; private set; }

    /// <summary>
    /// Expects at least one tile.
    /// </summary>
    public MapRoom(List<Coord> roomTiles)
    {
        tiles = roomTiles;

        long sumX = 0;
        long sumY = 0;
        Coord right = tiles[0];
        Coord top = tiles[0];
        Coord bottom = tiles[0];
        for (int i = 0; i < tiles.Count; ++i)
        {
            Coord tile = tiles[i];
            sumX += tile.tileX;
            sumY += tile.tileY;
            if (tile.tileX > right.tileX)
            {
                right = tile;
            }
            if (tile.tileY > top.tileY)
            {
                top = tile;
            }
            if (tile.tileY < bottom.tileY)
            {
                bottom = tile;
            }
        }

        CenterX = (int)(sumX / tiles.Count);
        CenterY = (int)(sumY / tiles.Count);
        RightMostTile = right;
        TopMostTile = top;
        BottomMostTile = bottom;
    }
}
