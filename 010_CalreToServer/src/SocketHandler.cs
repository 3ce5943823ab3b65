/*
 * Opens a TCP listener according to the service socket configuration and hands each accepted
 * client socket to its own Connection thread, with all connections sharing one Fail2Ban tracker
 * and the same configuration. Fail2Ban keeps a locked list of suspect addresses, each with an
 * offense counter and the time of its last offense. An address counts as banned once its counter
 * reaches the threshold, and entries older than the ban duration are dropped before every lookup.
 * ThreadMonitor is a static registry that threads join, refresh and leave themselves;
 * PerformHeartBeat, called from elsewhere, removes stopped threads and aborts ones whose heartbeat
 * is overdue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceProcess;
using System.Threading;
using CalreTo.Remoting;
using CalreTo.Shared;

namespace CalreTo.Server
{
  internal partial class SocketHandler : IDisposable
  {
    /// <summary>
    /// Becomes true only after bind and listen succeed, and returns to false when the worker thread
    /// exits for any reason.
    /// </summary>
    private bool available;
    /// <summary>
    /// Read between accepts; Stop sets it before disposing the socket so the accept loop does not
    /// start another round.
    /// </summary>
    private bool force_close;
    private Thread worker_thread;
    private Socket socket;
    private SocketHandler.Fail2Ban fail2ban;

    internal SocketHandler()
    {
    }

    internal void Run()
    {
      // Accept blocks, so listening runs on its own thread and Run returns at once, which means
      // Available can still be false right after this call.
      this.worker_thread = new Thread(new ThreadStart(this.Worker));
      this.worker_thread.Start();
    }

    internal void Stop()
    {
      if (this.socket == null)
        return;
      // Disposing the listening socket makes the pending Accept throw; the inner catch in Worker
      // swallows that, and the set flag keeps the loop from continuing.
      this.force_close = true;
      this.socket.Dispose();
      this.socket = null;
    }

    internal bool Available => this.available;

    public void Dispose() => this.Stop();

    private void Worker()
    {
      ServiceSocket socket_config = Config.me.servicesocket;
      this.available = false;
      try
      {
        // Setup is skipped when the socket is disabled, the port is zero, or neither IPv4 nor IPv6
        // is enabled.
        if (!socket_config.socket_enabled || socket_config.socket_port <= 0 || !socket_config.ipv4_enabled && !socket_config.ipv6_enabled)
        {
          Console.WriteLine("[{0}][SocketHandler]: SocketHandler wird NICHT initialisiert da per Konfiguration deaktiviert.", DateTime.Now);
        }
        else
        {
          Console.Write("[{0}][SocketHandler]: SocketHandler wird initialisiert... ", DateTime.Now);
          this.fail2ban = new SocketHandler.Fail2Ban(socket_config);
          // IPv6 is picked whenever it is enabled; with both families on, DualMode lets that one
          // IPv6 socket also accept IPv4 clients. With only IPv4 on, an InterNetwork socket is
          // bound to IPAddress.Any.
          this.socket = new Socket(socket_config.ipv6_enabled ? AddressFamily.InterNetworkV6 : AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
          if (socket_config.ipv4_enabled && socket_config.ipv6_enabled)
            this.socket.DualMode = true;
          this.socket.Bind(new IPEndPoint(socket_config.ipv6_enabled ? IPAddress.IPv6Any : IPAddress.Any, socket_config.socket_port));
          this.socket.Listen(1024);
          Console.WriteLine("OK!");
          Console.WriteLine("-> [Socket]: Enabled: {0} / Port: {1} / Timeout: {2}s / IPv4: {3} / IPv6: {4} / Encryption: {5}", socket_config.socket_enabled, socket_config.socket_port, socket_config.socket_timeout_seconds, socket_config.ipv4_enabled, socket_config.ipv6_enabled, socket_config.encryption_enabled);
          Console.WriteLine("-> [Socket.Fail2Ban]: Enabled: {0} / Schwelle: {1}x / Dauer: {2}min", socket_config.fail2ban_enabled, socket_config.fail2ban_schwelle, socket_config.fail2ban_ban_minutes);
          this.available = true;
          try
          {
            while (!this.force_close)
            {
              // Each accepted client gets its own Connection and thread; all of them receive the
              // same fail2ban instance, so offenses counted by one connection affect the others.
              Thread thread = new Thread(new ThreadStart(new SocketHandler.Connection(this.socket.Accept(), socket_config, this.fail2ban).Worker));
              thread.Start();
            }
          }
          catch (Exception)
          {
          }
        }
      }
      catch (Exception ex)
      {
        // Continues the console line that was started without a newline during initialisation.
        Console.WriteLine("Error!\r\n-> {0}", ex.Message);
      }
      this.available = false;
    }

    private partial class Connection
    {
      private Socket socket;
      private ServiceSocket socket_config;
      private SocketHandler.Fail2Ban fail2ban;

      internal Connection(Socket socket, ServiceSocket socket_config, SocketHandler.Fail2Ban fail2ban)
      {
        this.socket = socket;
        this.socket_config = socket_config;
        this.fail2ban = fail2ban;
        // The seconds value is cast to int before scaling to milliseconds, so a 30-second setting
        // gives 30000.
        this.socket.SendTimeout = (int) socket_config.socket_timeout_seconds * 1000;
        this.socket.ReceiveTimeout = (int) socket_config.socket_timeout_seconds * 1000;
      }
    }

    private class Fail2Ban
    {
      private ServiceSocket socket_config;
      private readonly object suspects_lock = new object();
      private List<SocketHandler.Fail2Ban.Entry> suspects_list = new List<SocketHandler.Fail2Ban.Entry>();

      internal Fail2Ban(ServiceSocket socket_config) => this.socket_config = socket_config;

      /// <summary>
      /// A first offense creates an entry with count 1; each later one increments the count and
      /// refreshes the timestamp, which restarts the expiry window. With a threshold of 3, the
      /// third call makes IsBanned return true.
      /// </summary>
      internal void AddSuspect(IPAddress ipaddress)
      {
        SocketHandler.Fail2Ban.Entry entry = null;
        // Expired entries are purged first, so an address whose last offense is older than the ban
        // duration starts again at 1.
        this.CleanUpSuspectsList();
        lock (this.suspects_lock)
        {
          foreach (SocketHandler.Fail2Ban.Entry suspects in this.suspects_list)
          {
            if (suspects.ipaddress.Equals(ipaddress))
            {
              entry = suspects;
              break;
            }
          }
          if (entry == null)
          {
            entry = new SocketHandler.Fail2Ban.Entry()
            {
              ipaddress = ipaddress,
              timestamp = DateTime.Now,
              count = 1
            };
            this.suspects_list.Add(entry);
            Console.WriteLine("[{0}][SocketHandler.Fail2Ban]: IP: \"{1}\" wurde der Beobachtungsliste hinzugefügt.", DateTime.Now, entry.ipaddress);
          }
          else
          {
            entry.timestamp = DateTime.Now;
            ++entry.count;
            Console.WriteLine("[{0}][SocketHandler.Fail2Ban]: IP: \"{1}\" ist {2}-mal auffällig geworden. ", DateTime.Now, entry.ipaddress, entry.count);
            Console.Write("-> Aktueller Status: ");
            Console.Write(entry.count >= this.socket_config.fail2ban_schwelle ? "Host ist für " + this.socket_config.fail2ban_ban_minutes.ToString() + " Minuten gesperrt" : "Host befindet sich in Beobachtung");
            Console.WriteLine("");
          }
        }
      }

      internal bool TryRemoveSuspect(IPAddress ipaddress)
      {
        bool flag = false;
        this.CleanUpSuspectsList();
        lock (this.suspects_lock)
        {
          int count = this.suspects_list.Count();
          // The list is rebuilt without the address, and a shrinking count shows that an entry was
          // removed.
          this.suspects_list = this.suspects_list.Where(e => !e.ipaddress.Equals(ipaddress)).ToList();
          flag = count > this.suspects_list.Count;
        }
        if (flag)
          Console.WriteLine("[{0}][SocketHandler.Fail2Ban]: IP: \"{1}\" wurde von Beobachtungsliste entfernt.", DateTime.Now, ipaddress);
        return flag;
      }

      /// <summary>
      /// Returns true only for an unexpired entry at or above the threshold, so a ban ends
      /// ban_minutes after the most recent offense.
      /// </summary>
      internal bool IsBanned(IPAddress ipaddress)
      {
        bool flag = false;
        this.CleanUpSuspectsList();
        lock (this.suspects_lock)
          flag = this.suspects_list.Where(e => e.ipaddress.Equals(ipaddress) && e.count >= this.socket_config.fail2ban_schwelle).Count() > 0;
        return flag;
      }

      /// <summary>
      /// Keeps only entries whose last offense lies within ban_minutes of now; with 10 minutes, an
      /// entry stamped 12:00 is dropped from 12:10 on.
      /// </summary>
      private void CleanUpSuspectsList()
      {
        lock (this.suspects_lock)
          this.suspects_list = this.suspects_list.Where(e => e.timestamp >= DateTime.Now - TimeSpan.FromMinutes(this.socket_config.fail2ban_ban_minutes)).ToList();
      }

      private class Entry
      {
        public IPAddress ipaddress;
        public DateTime timestamp;
        public uint count;
      }
    }
  }

	internal static class ThreadMonitor
	{
		internal static void Add()
		{
			lock (lock_obj)
			{
				Thread t = Thread.CurrentThread;
				// A thread that is already registered is not added again, so repeated calls keep
				// its existing heartbeat.
				if (!thread_pool.Where(x => x.thread == t).Any())
					thread_pool.Add(new ThreadData() { thread = t, last_heartbeat = DateTime.Now, timeout = Const.ThreadMonitor_Timeout });
			}
		}

		internal static void Remove()
		{
			lock (lock_obj)
			{
				Thread t = Thread.CurrentThread;
				for (int i = thread_pool.Count - 1; i >= 0; i--)
				{
					if (thread_pool[i].thread == t)
					{
						thread_pool.RemoveAt(i);
						break;
					}
				}
			}
		}

		/// <summary>
		/// The extra seconds raise the timeout only until the next Update, which resets it to the
		/// base constant plus that call's argument; for example, Update(60) allows the base timeout
		/// plus 60 seconds.
		/// </summary>
		internal static void Update(uint additional_time_needed = 0)
		{
			lock (lock_obj)
			{
				Thread t = Thread.CurrentThread;
				for (int i = 0; i < thread_pool.Count; i++)
				{
					if (thread_pool[i].thread == t)
					{
						thread_pool[i].last_heartbeat = DateTime.Now;
						thread_pool[i].timeout = Shared.Const.ThreadMonitor_Timeout + additional_time_needed;
						break;
					}
				}
			}
		}

		internal static int Count()
		{
			lock (lock_obj)
				return thread_pool.Count;
		}

		internal static void PerformHeartBeat()
		{
			lock (lock_obj)
			{
				// The loop runs backwards so that RemoveAt does not shift entries that are still
				// to be checked.
				for (int i = thread_pool.Count - 1; i >= 0; i--)
				{
					try
					{
						ThreadData threadData = thread_pool[i];
						if (threadData.thread.ThreadState == ThreadState.Stopped)
						{
							thread_pool.RemoveAt(i);
							Console.WriteLine("[" + DateTime.Now.ToString() + "][ThreadMonitor.PerformHeartBeat]: Abgestürzter Thread wurde aus Pool entfernt.");
							continue;
						}

						// The timeout is compared with elapsed seconds; with a timeout of 30 and a
						// heartbeat 31 seconds old, the thread is aborted, removed and the helper
						// is reset.
						if ((DateTime.Now - threadData.last_heartbeat).TotalSeconds >= threadData.timeout)
						{
							threadData.thread.Abort();
							thread_pool.RemoveAt(i);
							Console.WriteLine("[" + DateTime.Now.ToString() + "][ThreadMonitor.PerformHeartBeat]: Deadlock wurde erkannt! Blockierender Thread wurde beendet und aus Pool entfernt.");
							DocuWareHelper.Reset(true);
						}
					}
					catch (Exception ex)
					{
						// An exception is caught per entry, so one failing thread does not stop
						// the rest of the pool from being checked.
						Console.WriteLine("[" + DateTime.Now.ToString() + "][ThreadMonitor.PerformHeartBeat]: Exception:\r\n-> " + ex.Message);
					}
				}
			}
		}

		private static readonly object lock_obj = new object();
		private static readonly List<ThreadMonitor.ThreadData> thread_pool = new List<ThreadMonitor.ThreadData>();

		private class ThreadData
		{
			internal Thread thread;
			internal DateTime last_heartbeat;
			internal uint timeout;
		}
	}
}
