/*
 * Declares seven positions; None comes first, so an unset Alignment means None.
 */
using UnityEngine;

public enum Alignment
{
    None,
    LeftTop,
    RightTop,
    LeftBot,
    RightBot,
    MiddleTop,
    MiddleBot,
}
