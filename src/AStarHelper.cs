/*
 * Finds a shortest path between nodes of type IPathNode<T> with A* search, using straight-line
 * Vector3 distance as both the edge cost and the heuristic. Calculate keeps an open list, a closed
 * list and dictionaries of predecessor, cost-so-far, heuristic and total score, all keyed by node.
 * Each loop takes the open node with the lowest total score from LowestScore, expands its valid
 * neighbours, and stops at the goal by having ReconstructPath follow predecessors back to the
 * start. Closest is a separate helper that picks the valid PathNode nearest to a point.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public static class AStarHelper 
{
	public static bool Invalid<T>(T inNode) where T : IPathNode<T> 
	{
		if (inNode == null || inNode.Invalid) 
		{
			return true;
		}
		return false;
	}
	
	static float Distance<T>(T start,T goal) where T : IPathNode<T>
	{
		// An invalid endpoint gets float.MaxValue, so any cost built on it is as large as a float
		// allows.
		if (Invalid(start) || Invalid(goal)) return float.MaxValue;
		return Vector3.Distance(start.Position, goal.Position);
	}	
	
	
	static float HeuristicCostEstimate<T>(T start, T goal)where T : IPathNode<T>
	{
		return Distance(start, goal);
	}
	
	/// <summary>
	/// Linear scan of the open list. Because only a strictly larger score is skipped, ties go to
	/// the later entry, so scores [3, 2, 2] pick index 2. Calculate only calls it while the list is
	/// non-empty, and every open node has an f_score because both are set when it is added.
	/// </summary>
	static T LowestScore<T>(List<T> openset, Dictionary<T, float> scores) where T : IPathNode<T>
	{
		int result = 0;
		float resultScore = float.MaxValue;
		for (int i = 0; i < openset.Count; i++) 
		{
			if (scores[openset[i]] > resultScore)
				continue;
			result = i;
			resultScore = scores[openset[i]];	
		}
		
		return openset[result];
	}
	
	/// <summary>
	/// Returns the nodes from start to goal, both included, or null once the open list runs out.
	/// When start equals goal the result holds just that node.
	/// </summary>
	public static List<T> Calculate<T>(T start, T goal) where T : IPathNode<T>
	{
		List<T> closedset = new List<T>();
		List<T> openset = new List<T>();
		openset.Add(start);
		
		Dictionary<T, T> came_from = new Dictionary<T, T>();
		
		Dictionary<T, float> g_score = new Dictionary<T, float>();
		g_score[start] = 0;
		
		Dictionary<T, float> h_score = new Dictionary<T, float>();
		h_score[start] = HeuristicCostEstimate(start, goal);
		
		Dictionary<T, float> f_score = new Dictionary<T, float>();
		f_score[start] = h_score[start];
		
		while ( openset.Count != 0)
		{
			T current = LowestScore(openset, f_score);
			if (current.Equals(goal))
			{
				//* we found a solution
				List<T> result = new List<T>();
				ReconstructPath(came_from, current, ref result);
				return result;
			}
			
			openset.Remove(current);
			closedset.Add(current);
			
			foreach (T neighbour in current.Connections)
			{
				// Closed nodes are never reopened, even if a cheaper route to them turns up later.
				if (Invalid(neighbour) || closedset.Contains(neighbour))
					continue;
		
				float tentative_g_score = g_score[current] + Distance(current, neighbour);
				bool tentative_is_better = false;
				
				// A node seen for the first time always takes this route. A node already open only
				// switches if the new cost is strictly lower.
				if (openset.Contains(neighbour) == false)
				{
					openset.Add(neighbour);
					tentative_is_better = true;
				}
				else if (tentative_g_score < g_score[neighbour])
				{
					tentative_is_better = true;
				}
				 
				if (tentative_is_better)
				{
					came_from[neighbour] = current;
					g_score[neighbour] = tentative_g_score;
					h_score[neighbour] = HeuristicCostEstimate(neighbour, goal);
					f_score[neighbour] = g_score[neighbour] + h_score[neighbour];
				}
			}
			
			
		}
		
		
		
		//* no solution
		return null;
	
		
	}
	
	/// <summary>
	/// Recurses before adding, so the root is added first and the list runs from start to
	/// current_node. Recursion depth equals path length.
	/// </summary>
	static void ReconstructPath<T>(Dictionary<T, T> came_from, T current_node, ref List<T> result) where T : IPathNode<T>
	{
		if (came_from.ContainsKey(current_node))
		{
			ReconstructPath(came_from, came_from[current_node], ref result);
			result.Add(current_node);
		}
		else //* root node
			result.Add(current_node);
	}

    /// <summary>
    /// Returns the index of the nearest valid node. Ties go to the later index, and the result is 0
    /// when the list is empty or every node is invalid.
    /// </summary>
    public static int Closest(List<PathNode> inNodes, Vector3 toPoint)
    {
        int result = 0;
        float closestSoFar = float.MaxValue;
        for (int i = 0; i < inNodes.Count; i++)
        {
            if (Invalid(inNodes[i]))
                continue;

            float distance = Vector3.Distance(toPoint, inNodes[i].Position);
            if (distance > closestSoFar)
                continue;

            closestSoFar = distance;
            result = i;
        }
        return result;
    }
	


	
}
