using UnityEngine;

public class Controller2D : MonoBehaviour {

    public CollisionInfo collisions;

    // A box in the way stops a vertical move at its face, even from a hair inside it.
    public void Move(Vector3 velocity) {
        collisions.above = collisions.below = false;
        Vector3 p = transform.position;
        float s = velocity.y < 0 ? -1 : 1;
        foreach (BoxCollider2D box in FindObjectsOfType<BoxCollider2D>()) {
            Vector3 c = box.transform.position, size = box.transform.localScale;
            float face = c.y - s * size.y / 2;
            if (velocity.y != 0 && Mathf.Abs(p.x - c.x) <= size.x / 2
                && (c.y - p.y) * s > 0 && (p.y + velocity.y - face) * s >= 0) {
                velocity.y = face - p.y;
                collisions.below = s < 0;
                collisions.above = s > 0;
            }
        }
        transform.Translate(velocity);
    }

    public struct CollisionInfo {
        public bool above, below;
    }
}
