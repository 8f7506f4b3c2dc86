/*
 * Builds a 20 by 20 ground box collider and a cloud 20 units above it with a LineRenderer and a
 * lightning component, then calls FixedUpdate three times, printing every line vertex after each
 * call.
 */
using System;
using UnityEngine;

class Program
{
    static void Main()
    {
        GameObject ground = new GameObject();
        ground.transform.localScale = new Vector3(20, 1, 20);
        ground.AddComponent<BoxCollider>();
        GameObject cloud = new GameObject();
        cloud.transform.position = new Vector3(0, 20, 0);
        LineRenderer line = cloud.AddComponent<LineRenderer>();
        lightning bolt = cloud.AddComponent<lightning>();
        for (int frame = 1; frame <= 3; frame++)
        {
            bolt.FixedUpdate();
            Console.WriteLine("Bolt " + frame + ":");
            for (int i = 0; i < line.positionCount; i++)
                Console.WriteLine("  " + line.GetPosition(i));
        }
    }
}
