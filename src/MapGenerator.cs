/*
 * Lays out a generated level as a grid of square tiles centred on the world origin, each tile
 * either wall or open ground. Generate fills the grid from the LevelInfo's seed: the border is
 * wall, every other tile starts as wall with the fill percent as its chance, a few smoothing passes
 * turn the noise into caves, and NumRoomTries extra round rooms are carved at random. The same
 * LevelInfo always gives the same grid, so both peers of a match and a reloaded game get the same
 * level. The game modes then carve their own round rooms at normalized positions (0..1 across the
 * grid) and get back the world position of each room's centre tile, and passages join rooms
 * that must be reachable from each other. GetRooms groups the open tiles into rooms, the largest
 * being the main room.
 */
using System.Collections.Generic;
using UnityEngine;

public class MapGenerator
{
    public const float TILE_SIZE = 2f;

    private const int MIN_SIZE = 20;
    private const int SMOOTH_PASSES = 4;
    private const int MIN_ROOM_TILES = 10;
    private const int DEFAULT_ROOM_RADIUS = 10;
    private const int RANDOM_ROOM_MIN_RADIUS = 3;
    private const int RANDOM_ROOM_MAX_RADIUS = 6;

    private int Width { get; set; }
    private int Height { get; set; }

    /// <summary>
    /// True for a wall tile, indexed [x, y].
    /// </summary>
    private bool[,] walls;

    public void Generate(LevelInfo levelInfo)
    {
        Width = Mathf.Max(levelInfo.Cols, MIN_SIZE);
        Height = Mathf.Max(levelInfo.Rows, MIN_SIZE);
        walls = new bool[Width, Height];

        // A private generator keeps the level independent of every other use of UnityEngine.Random.
        System.Random random = new System.Random(levelInfo.Seed);
        for (int x = 0; x < Width; ++x)
        {
            for (int y = 0; y < Height; ++y)
            {
                walls[x, y] = IsBorder(x, y) || random.Next(0, 100) < levelInfo.FillPercent;
            }
        }

        for (int i = 0; i < SMOOTH_PASSES; ++i)
        {
            Smooth();
        }

        for (int i = 0; i < levelInfo.NumRoomTries; ++i)
        {
            int radius = random.Next(RANDOM_ROOM_MIN_RADIUS, RANDOM_ROOM_MAX_RADIUS + 1);
            CarveCircle(random.Next(1, Width - 1), random.Next(1, Height - 1), radius);
        }
    }

    public Vector3 CreateCircleRoom(float normalizedX, float normalizedY, int radius)
    {
        Coord centre;
        return CreateCircleRoom(normalizedX, normalizedY, radius, out centre);
    }

    /// <summary>
    /// The centre is moved inwards when the room would cross the border, so the whole room lies
    /// inside the level.
    /// </summary>
    public Vector3 CreateCircleRoom(float normalizedX, float normalizedY, int radius, out Coord centre)
    {
        int x = ClampInside(Mathf.RoundToInt(normalizedX * (Width - 1)), radius, Width);
        int y = ClampInside(Mathf.RoundToInt(normalizedY * (Height - 1)), radius, Height);
        centre = new Coord(x, y);

        CarveCircle(x, y, radius);
        return GetTilePos(x, y);
    }

    public void CreateDefaultCircleRoomAtCenter()
    {
        CreateCircleRoom(0.5f, 0.5f, DEFAULT_ROOM_RADIUS);
    }

    /// <summary>
    /// Opens a straight corridor of the given half-width between two tiles, so one room can be
    /// walked to from the other.
    /// </summary>
    public void CreatePassage(Coord from, Coord to, int radius)
    {
        int steps = Mathf.Max(Mathf.Abs(to.tileX - from.tileX), Mathf.Abs(to.tileY - from.tileY));
        for (int i = 0; i <= steps; ++i)
        {
            float t = steps > 0 ? (float)i / steps : 0f;
            int x = Mathf.RoundToInt(Mathf.Lerp(from.tileX, to.tileX, t));
            int y = Mathf.RoundToInt(Mathf.Lerp(from.tileY, to.tileY, t));
            CarveCircle(x, y, radius);
        }
    }

    /// <summary>
    /// World position of a tile's centre on the ground: tile (Width/2, Height/2) is about the
    /// origin, and each tile is TILE_SIZE wide.
    /// </summary>
    public Vector3 GetTilePos(int tileX, int tileY)
    {
        return new Vector3((tileX - Width * 0.5f + 0.5f) * TILE_SIZE, 0f, (tileY - Height * 0.5f + 0.5f) * TILE_SIZE);
    }

    private bool IsOpen(int tileX, int tileY)
    {
        return tileX >= 0 && tileX < Width && tileY >= 0 && tileY < Height && !walls[tileX, tileY];
    }

    /// <summary>
    /// Groups the open tiles that touch side by side, dropping groups smaller than MIN_ROOM_TILES,
    /// and marks the largest one as the main room.
    /// </summary>
    public List<MapRoom> GetRooms()
    {
        List<MapRoom> rooms = new List<MapRoom>();
        bool[,] visited = new bool[Width, Height];
        MapRoom mainRoom = null;

        for (int x = 0; x < Width; ++x)
        {
            for (int y = 0; y < Height; ++y)
            {
                if (visited[x, y] || walls[x, y])
                {
                    continue;
                }

                List<Coord> tiles = FloodFill(x, y, visited);
                if (tiles.Count < MIN_ROOM_TILES)
                {
                    continue;
                }

                MapRoom room = new MapRoom(tiles);
                rooms.Add(room);
                if (mainRoom == null || room.tiles.Count > mainRoom.tiles.Count)
                {
                    mainRoom = room;
                }
            }
        }

        if (mainRoom != null)
        {
            mainRoom.isMainRoom = true;
        }

        return rooms;
    }

    private List<Coord> FloodFill(int startX, int startY, bool[,] visited)
    {
        List<Coord> tiles = new List<Coord>();
        Queue<Coord> queue = new Queue<Coord>();
        queue.Enqueue(new Coord(startX, startY));
        visited[startX, startY] = true;

        while (queue.Count > 0)
        {
            Coord tile = queue.Dequeue();
            tiles.Add(tile);

            TryVisit(tile.tileX + 1, tile.tileY, visited, queue);
            TryVisit(tile.tileX - 1, tile.tileY, visited, queue);
            TryVisit(tile.tileX, tile.tileY + 1, visited, queue);
            TryVisit(tile.tileX, tile.tileY - 1, visited, queue);
        }

        return tiles;
    }

    private void TryVisit(int x, int y, bool[,] visited, Queue<Coord> queue)
    {
        if (IsOpen(x, y) && !visited[x, y])
        {
            visited[x, y] = true;
            queue.Enqueue(new Coord(x, y));
        }
    }

    /// <summary>
    /// A tile with more than four wall neighbours becomes wall, one with fewer becomes open ground,
    /// and one with exactly four keeps what it was. Tiles outside the grid count as walls.
    /// </summary>
    private void Smooth()
    {
        bool[,] smoothed = new bool[Width, Height];
        for (int x = 0; x < Width; ++x)
        {
            for (int y = 0; y < Height; ++y)
            {
                int wallCount = CountWallNeighbours(x, y);
                if (IsBorder(x, y) || wallCount > 4)
                {
                    smoothed[x, y] = true;
                }
                else if (wallCount < 4)
                {
                    smoothed[x, y] = false;
                }
                else
                {
                    smoothed[x, y] = walls[x, y];
                }
            }
        }
        walls = smoothed;
    }

    private int CountWallNeighbours(int x, int y)
    {
        int count = 0;
        for (int nx = x - 1; nx <= x + 1; ++nx)
        {
            for (int ny = y - 1; ny <= y + 1; ++ny)
            {
                if ((nx != x || ny != y) && !IsOpen(nx, ny))
                {
                    count++;
                }
            }
        }
        return count;
    }

    /// <summary>
    /// Opens every tile within the radius of the centre, leaving the border walls in place.
    /// </summary>
    private void CarveCircle(int centreX, int centreY, int radius)
    {
        int radiusSqr = radius * radius;
        for (int x = centreX - radius; x <= centreX + radius; ++x)
        {
            for (int y = centreY - radius; y <= centreY + radius; ++y)
            {
                int dx = x - centreX;
                int dy = y - centreY;
                if (dx * dx + dy * dy <= radiusSqr && x > 0 && x < Width - 1 && y > 0 && y < Height - 1)
                {
                    walls[x, y] = false;
                }
            }
        }
    }

    private bool IsBorder(int x, int y)
    {
        return x == 0 || y == 0 || x == Width - 1 || y == Height - 1;
    }

    private static int ClampInside(int value, int radius, int size)
    {
        int min = radius + 1;
        int max = size - 2 - radius;
        if (min > max)
        {
            return size / 2;
        }
        return Mathf.Clamp(value, min, max);
    }
}
