/*
 * Names a kind of scheduling; WellavioSchedulings lists the schedules whose required TypeId equals
 * this Id.
 */
using System;
using System.Collections.Generic;

namespace NewWellavioAdmin.Server.Models;

public partial class WellavioSchedulingType
{
    public int Id { get; set; }

    public string Type { get; set; } = null!;

    public virtual ICollection<WellavioScheduling> WellavioSchedulings { get; set; } = new List<WellavioScheduling>();
}
