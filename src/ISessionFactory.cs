/*
 * Declares an internal factory whose single method creates a session object.
 */
using System.Runtime.CompilerServices;


internal interface ISessionFactory
{
  DEBFACCBBAHEDFB CreateSession();
}
