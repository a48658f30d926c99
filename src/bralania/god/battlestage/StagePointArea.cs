/*
 * Converts battle grid positions into stage coordinates. The constructor caches the origin, pixels
 * per unit, scale, center distance and the tangent of the slant angle. TX shifts the origin in x,
 * and every point is computed relative to that shifted and scaled center.
 */
using bralania.core;
using bralania.god.battle;
using UnityEngine;

namespace bralania.god.battlestage {
    public class StagePointArea {

        private Vector3 originalLocation;
        private Vector3 pixelsPreUnit;
        private Vector3 scale;
        private float centerDistance;

        private Vector3 location;
        private float tan;

        public StagePointArea(StagePointInfo info) {
            originalLocation = info.OriginalLocation;
            location = info.OriginalLocation;
            pixelsPreUnit = info.PixelsPreUnit;
            scale = info.Scale;
            centerDistance = info.CenterDistance;
            tan = Mathf.Tan(info.Angle * Mathf.Deg2Rad);
        }

        public void TX(float tx) {
            // Offsets from the original location, so repeated calls replace the shift instead of
            // adding to it.
            location.x = originalLocation.x + tx;
        }

        public void GetCenter(out float x, out float y) {
            x = location.x * scale.x;
            y = location.y * scale.y;
        }

        public void GetCenter(ref Vector3 vec) {
            float x, y;
            GetCenter(out x, out y);
            vec.x = x;
            vec.y = y;
        }

        /** 获取角色站位点坐标 */
        public void GetAvatarPoint(Camp camp, Position p, out float x, out float y) {
            // dire mirrors the two camps in x. Example: attacker, Row 1, Col 2, pixelsPreUnit
            // (1,1), tan 0.5, centerDistance 3, scale 1 gives cr -3, ext -3.5, x -1.5, y -1, and
            // the center is then added.
            float dire = (camp == Camp.ATTACK) ? 1 : -1;
            float cr = centerDistance * -dire;
            // Each row shifts x by its height times the tangent, which slants the grid.
            float ext = (p.Row * pixelsPreUnit.y) * tan * -dire + cr;
            x = (p.Col * pixelsPreUnit.x * dire + ext) * scale.x;
            y = -(p.Row * pixelsPreUnit.y) * scale.y;
            float cx, cy;
            GetCenter(out cx, out cy);
            x = x + cx;
            y = y + cy;
        }

        public void GetAvatarPoint(Camp camp, Position stagePosition, ref Vector3 vec) {
            float x, y;
            GetAvatarPoint(camp, stagePosition, out x, out y);
            vec.x = x;
            vec.y = y;
        }
    }
}
