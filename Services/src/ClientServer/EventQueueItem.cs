/*
 * Holds one queued command with its client, the wall-clock time it should run, and the room step
 * ProcessRoom maps that time to.
 */
using Domain;
using System;

namespace Services.ClientServer
{
    public class EventQueueItem
    {
        public string ClientId { get; set; }
        public Command Comm { get; set; }
        public int ExecuteTick { get; set; }
        public DateTime ExecuteTime { get; set; }
    }
}
