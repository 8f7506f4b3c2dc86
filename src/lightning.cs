/*
 * Every physics step, this redraws a jagged lightning bolt on the attached LineRenderer. It picks
 * a random launch point on the lower half of a sphere around the object and casts a ray mostly
 * downward. The bolt ends at the hit point, or at a height set by fade_out_y if nothing is hit.
 * The vertices in between get random sideways jitter.
 */
using UnityEngine;

[System.Serializable]
public class lightning : MonoBehaviour
{
    public float lightningWidth = 0.05f;
    public float maxLightningHitDistance = 500;
    public int numVertices = 10;
    public float rangeMin = -5;
    public float rangeMax = 5;
    public float maxDeviate = 2;
    public float fade_out_y = 5;
    
    
    
    public void FixedUpdate ()
    {
        // Sphere radius is half the object's y scale plus a margin. For example, a y scale of 4
        // gives 2.1.
        float randomPosRange = gameObject.transform.localScale.y/2+0.1f;

        LineRenderer line = GetComponent<LineRenderer>();
        line.SetWidth(lightningWidth,lightningWidth);
        line.SetVertexCount(numVertices);

        Vector3 randomLaunchPos = Random.onUnitSphere;
        randomLaunchPos.x *= randomPosRange;
        randomLaunchPos.y *= randomPosRange;
        randomLaunchPos.z *= randomPosRange;


    
        // Forcing y negative keeps the launch point below the object's centre.
        randomLaunchPos.y = -Mathf.Abs(randomLaunchPos.y);

        randomLaunchPos += gameObject.transform.position;
        // The raycast's direction runs from the launch point to the far target; its sideways
        // jitter tilts the ray.
        Vector3 dir = Vector3.Normalize(new Vector3(randomLaunchPos.x + Random.Range(rangeMin,rangeMax),
                                                    randomLaunchPos.y - maxLightningHitDistance,
                                                    randomLaunchPos.z + Random.Range(rangeMin,rangeMax)) - randomLaunchPos);

        RaycastHit hit = new RaycastHit();
        float range = 0;
        Vector3 endPoint;



        if (Physics.Raycast(randomLaunchPos,
                            dir,
                            out hit,
                            maxLightningHitDistance))
        {
            range = gameObject.transform.position.y - hit.point.y;
            endPoint = hit.point;
        }
        else
        {
            range = gameObject.transform.position.y - fade_out_y;
            // Only y matters here, because x and z are replaced just below.
            endPoint = new Vector3(0,range,0);
        }

        // The bolt's end is re-scattered around the launch point, so even a hit point keeps only
        // its y.
        endPoint.x = Random.Range(randomLaunchPos.x + rangeMin, randomLaunchPos.x + rangeMax);
        endPoint.z = Random.Range(randomLaunchPos.z + rangeMin, randomLaunchPos.z + rangeMax);

        float step = 0;

        step = range / numVertices * 2;

        Vector3 cur = randomLaunchPos;
        Vector3 last = new Vector3(0,0,0);
        float deviateX = (endPoint.x - randomLaunchPos.x) / numVertices;
        float deviateZ = (endPoint.z - randomLaunchPos.z) / numVertices;
        float deviateY = (endPoint.y - randomLaunchPos.y) / numVertices;
        line.SetPosition(0,randomLaunchPos);
        

        for (int i = 1; i < numVertices ;i++)
        {
            last.y = cur.y + deviateY;
            // Each vertex drifts toward the end by deviateX, plus up to maxDeviate either way (±2
            // by default).
            last.x = Random.Range(cur.x - maxDeviate + deviateX, cur.x + maxDeviate + deviateX);
            last.z = Random.Range(cur.z - maxDeviate + deviateZ, cur.z + maxDeviate + deviateZ);

            line.SetPosition(i,last);
            cur = last;
        
        
        }
        
        // This overwrites the loop's last jittered vertex so the bolt always finishes exactly at
        // endPoint.
        line.SetPosition(numVertices-1,endPoint);
    }
}
