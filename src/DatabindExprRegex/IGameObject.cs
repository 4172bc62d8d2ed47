/*
 * Declares the rectangle each game object occupies on the field.
 */
using System.Drawing;

namespace DatabindExprRegex
{
    interface IGameObject
    {
        Rectangle Bounds { get; }
    }
}
