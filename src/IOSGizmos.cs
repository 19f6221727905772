using UnityEngine;

#if UNITY_EDITOR
[ExecuteInEditMode]
#endif

public class IOSGizmos : MonoBehaviour {

#if UNITY_EDITOR_OSX
    public interface IOSRooms
    {
        GameObject room
        {
            get;
        }

        Vector3 roomOffsetPost
        {
            get;
        }
    }


    void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.green;

        UnityEditor.SerializedObject so = new UnityEditor.SerializedObject(gameObject.GetComponent<IOSRooms>() as UnityEngine.Object);
        
        string fieldName = "room";
        
        var roomRef = so.FindProperty(fieldName);

        var roomOffsetPosRef = so.FindProperty("roomOffsetPost");
        if (roomRef != null)
        {
            var ow = roomRef.objectReferenceValue;
            if (ow != null)
            {
                var roomOffsetX = roomOffsetPosRef.FindPropertyRelative("x");
                var roomOffsetY = roomOffsetPosRef.FindPropertyRelative("y");
                
                var owRoom = ow as GameObject;
                var owTransform = owRoom.transform;

                Gizmos.DrawSphere(owTransform.position, 0.1f);

                Vector3 toPos = owTransform.position;
                
                if (roomOffsetX != null &&
                    roomOffsetY != null)
                {
                    toPos.x += roomOffsetX.floatValue;
                    toPos.y += roomOffsetY.floatValue;
                }
                Gizmos.DrawWireSphere(toPos, 0.1f);

                Gizmos.DrawLine(owTransform.position, toPos);
                
            }
        }
    }
#endif

}
