#:package xunit.v3@3.2.2
#:project ../src/WallGrappleMod.csproj
#:property PublishAot=false
using UnityEngine;
using Xunit;

public class WallGrappleTests
{
    // Through the plugin as the host starts it; an enemy at 50 is out of reach.
    [Theory]
    [InlineData(3f, 50f, HookState.Pulling, 2.95f)]
    [InlineData(8f, 50f, HookState.Throwing, 5f)]
    [InlineData(3f, 2f, HookState.Throwing, 5f)]
    public void ThrownHookLatchesOntoAWallInReachUnlessAnEnemyIsAhead(float wallZ, float enemyZ, HookState state, float hookZ)
    {
        Collider.All.Clear();
        new WallGrappleMod.Plugin();
        new Collider { layer = 8, normal = new Vector3(0, 0, -1) }.transform.position = new Vector3(0, 0, wallZ);
        new Collider { layer = 12, normal = new Vector3(0, 0, -1) }.transform.position = new Vector3(0, 0, enemyZ);
        var arm = new HookArm { state = HookState.Throwing, throwDirection = new Vector3(0, 0, 1), enviroMask = new LayerMask { value = 1 << 8 }, enemyMask = new LayerMask { value = 1 << 12 } };
        arm.FixedUpdate();
        Assert.Equal(state, arm.state);
        Assert.Equal(hookZ, arm.hookPoint.z, 3);
    }
}
