/*
 * Sways an element around its starting local position, offsetting each axis by a cosine of time
 * times that axis's scale.
 */
using UnityEngine;

public class WobbleUI : MonoBehaviour {
public float speed=1;
public Vector3 scale;
private Transform myTransform;
private Vector3 oldPosition;
  
// Use this for initialization
void Awake (){
myTransform =transform;
oldPosition=myTransform.localPosition;
}

// Update is called once per frame
void Update (){
Vector3 _newPos =new Vector3();
_newPos.x=Wobble(oldPosition.x,scale.x);
_newPos.y=Wobble(oldPosition.y,scale.y);
_newPos.z=Wobble(oldPosition.z,scale.z);
myTransform.localPosition=_newPos;
}

float Wobble(float pos,float size){
// With speed 1 and size 10, the offset swings from +10 to -10 and back about every 6.28 seconds.
return pos+Mathf.Cos(Time.time*speed)*size;
}
} 
