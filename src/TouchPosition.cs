/*
 * Names nine touch regions: three vertical bands and six left/right positions.
 */
using UnityEngine;

public enum TouchPosition
{
  Top, Middle, Bottom, // vertical positions
  TopLeft, TopRight,
  MiddleLeft, MiddleRight,
  BottomLeft, BottomRight
}
