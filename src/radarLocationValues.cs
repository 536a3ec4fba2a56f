/// <summary>
/// Where Radar puts its map on the screen (setMapLocation).
/// </summary>
public enum radarLocationValues {
	topLeft, topCenter, topRight, middleLeft, middleCenter, middleRight, bottomLeft, bottomCenter, bottomRight, custom
}
