/*
 * A leaf node that succeeds once a randomised delay has passed since it started.
 */
using UnityEngine;

namespace React
{
    [System.Serializable]
    [ReactNodeAttribute(true)]
    public class Sleep : LeafNode
    {
        [ReactVar]
        public float T = 1.0f;

        [ReactVar]
        public float variance = 0;

        private float start;
        private float total;

        protected override NodeResult ExecuteStarting()
        {
            this.start = Time.time;
            // The delay is T moved by up to half the variance either way; with T 1 and variance
            // 0.4 it falls between 0.8 and 1.2 seconds.
            this.total = T + UnityEngine.Random.Range(-variance / 2, variance / 2);
            return base.ExecuteStarting();
        }

        protected override NodeResult ExecuteRunning()
        {
            // This test holds exactly when more than total seconds have passed since start.
            var diff = Time.time - total;
            if (diff > start)
            {
                return NodeResult.Success;
            }
            else
            {
                return NodeResult.Continue;
            }
        }

        public override string IconName
        {
            get { return "sleep"; }
        }
    }
}
