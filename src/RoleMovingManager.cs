/*
 * Walks the role GameObject across grid points with nested coroutines. StarMove starts
 * RoleMoving(list), which handles the points in order and waits for RoleMoving(point) to finish
 * each one. That coroutine sets direction and targetPosition, turns the role, and runs
 * VerticalMove until the target is reached, then records the point in roleCurrentPoint. The move
 * flag, direction and targetPosition are shared between these coroutines, and finishCallBack runs
 * once after the last point.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RoleMovingManager : MonoBehaviour {
    public static RoleMovingManager instance;

    public GameObject role;

    public enum Direction {
        Up, UpLeft, UpRight, Left, LeftUp, LeftDown, Down, DownLeft, DownRight, Right, RightUp, RightDown
    }

    private Direction direction;
    /// <summary>
    /// Direction of the step after the current one; for the last point it equals the current
    /// direction.
    /// </summary>
    private Direction nextDirection;

    private Vector3 targetPosition;

    public float speed = 1;

    //单位长度.
    private float width = 0.4f;
    private float height = 0.4f;

    //小人的当前位置
    public Point roleCurrentPoint = new Point(0, 0);

    /// <summary>
    /// Set true when a step starts and cleared by VerticalMove once the target is reached or
    /// passed, which ends its loop.
    /// </summary>
    private bool move = true;

    private void Awake() {
        instance = this;
    }
    public void StarMove(List<Point> posData, FinishCallBack callBack) {
        StartCoroutine(RoleMoving(posData, callBack));
    }

    IEnumerator RoleMoving(List<Point> posData, FinishCallBack finishCallBack) {
        int i = 0;
        while (i < posData.Count) {
            direction = GetTargetPosition(roleCurrentPoint, posData[i]);
            if (i + 1 < posData.Count) {
                nextDirection = GetTargetPosition(posData[i], posData[i + 1]);
            }
            else {
                nextDirection = direction;
            }

            // Waiting on the nested coroutine keeps the steps strictly sequential, so
            // roleCurrentPoint is updated before the next direction is worked out.
            yield return StartCoroutine(RoleMoving(posData[i]));
            i++;
        }

        if (finishCallBack != null) {
            finishCallBack(); 
        }
    }

    //转弯轨迹
    void GetDirection(Point posData) {
        // When nextDirection differs from direction, it becomes a turn value; for example, Up then
        // Left gives UpLeft. Pairs without a case keep nextDirection.
        if (direction != nextDirection) {
            switch (direction) {
                case Direction.Up:
                    switch (nextDirection) {
                        case Direction.Left:
                            nextDirection = Direction.UpLeft;
                            break;
                        case Direction.Right:
                            nextDirection = Direction.UpRight;
                            break;
                    }
                    break;
                case Direction.Left:
                    switch (nextDirection) {
                        case Direction.Up:
                            nextDirection = Direction.LeftUp;
                            break;
                        case Direction.Down:
                            nextDirection = Direction.LeftDown;
                            break;
                    }
                    break;
                case Direction.Down:
                    switch (nextDirection) {
                        case Direction.Left:
                            nextDirection = Direction.DownLeft;
                            break;
                        case Direction.Right:
                            nextDirection = Direction.DownRight;
                            break;
                    }
                    break;
                case Direction.Right:
                    switch (nextDirection) {
                        case Direction.Up:
                            nextDirection = Direction.RightUp;
                            break;
                        case Direction.Left:
                            nextDirection = Direction.UpLeft;
                            break;
                    }
                    break;
            }
        }
    }

    void GetTargetPosition(Point posData) {
    }

    IEnumerator RoleMoving(Point posData) {
        direction = GetTargetPosition(roleCurrentPoint, posData);
        // Grid to local position: point (3, 2) gives x = -(3 - 1) * 0.4 = -0.8 and z = (2 - 1) *
        // 0.4 = 0.4, so a larger grid x lies toward negative local x.
        targetPosition = new Vector3(-(posData.x - 1) * width, 0, (posData.y - 1) * height);
        move = true;

        yield return StartCoroutine(VerticalMove());
        roleCurrentPoint = posData;
    }

    /// <summary>
    /// 获取当前pos与next pos 的方向
    /// </summary>
    Direction GetTargetPosition(Point current, Point next) {

        // The same column means a vertical step decided by y, with a larger y being Down; any
        // other pair is judged by x alone, with a larger x being Right.
        if (current.x == next.x) {
            return next.y - current.y > 0 ? Direction.Down : Direction.Up;
        }
        else {
            return next.x - current.x > 0 ? Direction.Right : Direction.Left;
        }
    }

    /// <summary>
    /// Faces the role from current toward next without moving it.
    /// </summary>
    public void TurnRole(Point current, Point next) {
        direction = GetTargetPosition(current, next);
        TrunRoleDirection();
    }

    Vector3 roleCurrentPosition {
        get {
            return role.transform.localPosition;
        }
    }

    void TrunRoleDirection() {
        Vector3 t = role.transform.localEulerAngles;
        // Sets the yaw for the four straight directions only; other values keep the current angle.
        switch (direction) {
            case Direction.Up:
                t.y = 180;
                break;
            case Direction.Left:
                t.y = 90;
                break;
            case Direction.Down:
                t.y = 0;
                break;
            case Direction.Right:
                t.y = 270;
                break;
        }
        role.transform.localEulerAngles = t;
    }

    IEnumerator VerticalMove() {

        TrunRoleDirection();
        float vSpeed = 0;
        while (move) {
            vSpeed = speed * Time.deltaTime;
            Vector3 temp = roleCurrentPosition;
            // Each pass moves speed * Time.deltaTime along one axis. The target test runs before
            // the move, so the loop ends on the pass where the role has reached or crossed
            // targetPosition.
            switch (direction) {
                case Direction.Up:
                    if (temp.z <= targetPosition.z) {
                        move = false;
                    }
                    temp.z -= vSpeed;
                    break;
                case Direction.Left:
                    if (temp.x >= targetPosition.x) {
                        move = false;
                    }
                    temp.x += vSpeed;
                    break;
                case Direction.Down:
                    if (temp.z >= targetPosition.z) {
                        move = false;
                    }
                    temp.z += vSpeed;
                    break;
                case Direction.Right:
                    if (temp.x <= targetPosition.x) {
                        move = false;
                    }
                    temp.x -= vSpeed;
                    break;
                case Direction.DownLeft:
                    break;
                case Direction.DownRight:
                    break;
            }
            role.transform.localPosition = temp;
            // Yields once per physics step, so speed is in local units per second.
            yield return new WaitForFixedUpdate();
        }
    }
}
