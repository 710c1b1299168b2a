/*
 * Plain segment and sphere values feed one static routine that finds where a segment crosses a
 * sphere's surface, falling back to the segment point nearest that surface when they do not cross.
 */
using UnityEngine;

/// <summary>
/// 线段：从 start 到 end
/// </summary>
public struct Segment
{
    public Vector3 start;
    public Vector3 end;

    public Segment(Vector3 start, Vector3 end)
    {
        this.start = start;
        this.end = end;
    }
}

/// <summary>
/// 球：球心 center，半径为球心到 pointOnSurface 的距离
/// </summary>
public struct Sphere
{
    public Vector3 center;
    public float radius;

    /// <summary>
    /// The radius is derived rather than passed: center (0,0,0) and surface point (3,4,0) give
    /// radius 5.
    /// </summary>
    public Sphere(Vector3 center, Vector3 pointOnSurface)
    {
        this.center = center;
        this.radius = Vector3.Distance(center, pointOnSurface);
    }
}

public class MathToolZeng
{
    /// <summary>
    /// 线段与球面的交点。线段所在直线与球面有两个交点时，取落在线段上、靠近 end 的那个
    /// (相机在玩家旁边，线段从球内或球附近射向目标)。
    /// 线段与球面不相交时，返回线段上离球面最近的点：
    /// 整段在球外时取离球心最近的点，整段在球内时取离球心最远的端点。
    /// </summary>
    public static Vector3 IntersectionBetweenSegmentAndSphereVersion2(Segment segment, Sphere sphere)
    {
        Vector3 d = segment.end - segment.start;
        Vector3 m = segment.start - sphere.center;
        float a = Vector3.Dot(d, d);
        if (a < 1e-12f)
        {
            // 退化线段
            return segment.start;
        }

        // |m + t*d|^2 = r^2  =>  a t^2 + 2 b t + c = 0
        float b = Vector3.Dot(m, d);
        float c = Vector3.Dot(m, m) - sphere.radius * sphere.radius;
        // Since b is half the linear coefficient, this is a quarter of the usual discriminant;
        // e.g. start (0,0,0), end (2,0,0), unit sphere at the origin: a 4, b 0, c -1, disc 4, tFar
        // 0.5, giving (1,0,0).
        float disc = b * b - a * c;
        if (disc >= 0f)
        {
            float sq = Mathf.Sqrt(disc);
            float tFar = (-b + sq) / a;
            float tNear = (-b - sq) / a;
            // 先取靠近终点的交点
            if (tFar >= 0f && tFar <= 1f)
            {
                return segment.start + d * tFar;
            }
            if (tNear >= 0f && tNear <= 1f)
            {
                return segment.start + d * tNear;
            }
        }

        // 不相交：线段上离球面最近的点
        if (c < 0f)
        {
            // 起点在球内，则整段在球内：取离球心最远的端点
            float distEnd = (segment.end - sphere.center).magnitude;
            float distStart = m.magnitude;
            return distEnd >= distStart ? segment.end : segment.start;
        }
        // 整段在球外：取离球心最近的点
        float t = -b / a;
        if (t < 0f) t = 0f;
        if (t > 1f) t = 1f;
        return segment.start + d * t;
    }
}
