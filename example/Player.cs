// The host's part of a touch: a finger that drags one colour of a PC level, and the physics engine
// that reports the contact when the dragged colour's box meets another colour's box.
using UnityEngine;

public static class Player
{
    // Drags the colour to a point (as Began, Moved, Moved, Ended touches) and returns the colour it met, if any.
    public static GameObject Drag(GameObject color, Vector2 to)
    {
        Touch(TouchPhase.Began, color.transform.position);
        Touch(TouchPhase.Moved, to);
        Touch(TouchPhase.Moved, to);
        GameObject met = Meeting(color);
        if (met != null) Host.Collide(color, met);
        Touch(TouchPhase.Ended, to);
        return met;
    }

    public static void Touch(TouchPhase phase, Vector2 position)
    {
        Host.SetTouches(new Touch { phase = phase, position = position });
        Host.Frame();
    }

    // The other colour whose box overlaps this one's (colour boxes are 1 by 1).
    static GameObject Meeting(GameObject color)
    {
        Vector2 p = color.transform.position;
        foreach (var other in GameObject.FindGameObjectsWithTag("Panicking_Color"))
        {
            Vector2 q = other.transform.position;
            if (other != color && System.Math.Abs(p.x - q.x) < 1 && System.Math.Abs(p.y - q.y) < 1) return other;
        }
        return null;
    }
}
