/*
 * Base aperture shape holding an id that stays -1 until set, with virtual Size, outline and hole
 * builders that by default give 0 and add no points.
 */
using System.Collections.Generic;
using System.Drawing;

public class Entity3 {
    private int entityId = -1;

    public Entity3() {
    }

    public int EntityId() {
        return entityId;
    }

    public void EntityId(int value) {
        entityId = value;
    }

    public virtual float Size() {
        return 0f;
    }

    public virtual void BuildOutline(List<PointF> points, float startAngle, int segmentCount, float offset) {
    }

    public virtual void BuildHole(List<PointF> points, float startAngle, int segmentCount, float offset) {
    }
}
