#:project src/WallGrappleMod.csproj
#:property PublishAot=false
using UnityEngine;

// The host's part: load the plugin, put a wall at z = args[0], throw the hook at it.
new WallGrappleMod.Plugin();
new Collider { layer = 8, normal = new Vector3(0, 0, -1) }.transform.position = new Vector3(0, 0, float.Parse(args[0]));
var arm = new HookArm { state = HookState.Throwing, throwDirection = new Vector3(0, 0, 1), enviroMask = new LayerMask { value = 1 << 8 } };
while (arm.state == HookState.Throwing && arm.hookPoint.z < 100)
    arm.FixedUpdate();
Console.WriteLine($"{arm.state} at z = {arm.hookPoint.z}");
