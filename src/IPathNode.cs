/*
 * Contract for a graph node: its neighbours, position and validity flag.
 */
using UnityEngine;
using System.Collections.Generic;

public interface IPathNode<T>{
    List<T> Connections { get; }
    Vector3 Position { get; }
    bool Invalid { get; }
}
