/*
 * Holds OpenGraphObjectVO entries set as a list, looked up by name and number.
 */
using System.Collections.Generic;

public interface IOpenGraphObjectModel 
{
	List<OpenGraphObjectVO> GraphObjects { set; }
	OpenGraphObjectVO GetGraphObject(string name, int number);
}
