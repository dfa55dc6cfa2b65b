/*
 * Exception type that passes only a message string to the base Exception.
 */
using System;

namespace Daldatec.Engine {
  public class EngineException: Exception {
    public EngineException(string message)
      : base(message) {
      }
  }
}
