/// <summary>
/// Whole-number tile position on a grid, given as X then Y.
/// </summary>
public struct Coord {

	public int tileX;
	public int tileY;
	
	public Coord(int x, int y){
		tileX = x;
		tileY = y;
	}
}
