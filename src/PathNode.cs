using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A node of the creature's pathing grid. LinkGrid joins every node to each other node it has a
/// clear line to; a disabled or destroyed node is Invalid, so AStarHelper routes around it.
/// </summary>
public class PathNode : MonoBehaviour, IPathNode<PathNode>
{
	private List<PathNode> connections = new List<PathNode>();

	public List<PathNode> Connections
	{
		get { return connections; }
	}

	public Vector3 Position
	{
		get { return transform.position; }
	}

	public bool Invalid
	{
		get { return this == null || !enabled; }
	}

	public static List<PathNode> LinkGrid()
	{
		List<PathNode> nodes = new List<PathNode>(FindObjectsOfType<PathNode>());
		foreach (PathNode node in nodes)
		{
			node.connections.Clear();
			foreach (PathNode other in nodes)
			{
				Vector3 between = other.Position - node.Position;
				// A node links to another only when no collider stands on the line between them.
				if (other != node && !Physics.Raycast(node.Position, between, between.magnitude))
				{
					node.connections.Add(other);
				}
			}
		}
		return nodes;
	}
}
