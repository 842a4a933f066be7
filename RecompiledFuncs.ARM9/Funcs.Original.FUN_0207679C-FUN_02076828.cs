/*
 * Accessors for two tables of fixed-size records in guest memory, plus two helpers that call
 * through an object's function table, all working on the registers held in a RecompContext. One
 * table has 4-byte entries at 0x219FF6C, with a halfword at offset 0 and a byte at offset 2; the
 * other has 2-byte entries at 0x219F960, with bytes at offsets 0 and 1. In each accessor R1 is the
 * index, R2 is the value on stores, and R0 is the result. Every method charges fetch and access
 * cycles to Scheduler.Cycles, lets pending events run once that count reaches Scheduler.NextEvent,
 * and ends by returning through a guest return address whose bit 0 selects the CPSR Thumb bit.
 * FUN_020767CC and FUN_02076828 save registers on the guest stack, make two indirect calls, and
 * can be re-entered at each call's return point.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9 {
  public static partial class Funcs {
    public static partial class Original {
      /// <summary>
      /// Reads the halfword of entry R1 in the 4-byte table into R0, from address 0x219FF6C + R1*4;
      /// for R1 = 3 that is 0x219FF78. R1 is left holding the scaled offset, and N, Z and C reflect
      /// the shift.
      /// </summary>
      public static void FUN_0207679C(RecompContext ctx) {
        Recomp.NoteEntry(0x207679Cu);
        // _origLr keeps the caller's return address with bit 0 cleared, so the exit can tell a
        // normal return from an R14 that was changed.
        uint _origLr = ctx.R14 & ~1u;
        // The code at 0x207679C spans two 0x20-aligned fetch blocks, so the fetch cost is charged
        // separately for each block.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2076780u, 2, true) + CPUTiming.FetchCycles(0x20767A0u, 2, true);
        Recomp.NoteBlock( ctx, 0x207679Cu);
        // Events are handled before any register or memory change, so a handler sees the state at
        // entry.
        if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x207679Cu); }
        // Charges the literal-pool word read that supplies the table base.
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20767A4u);
        ctx.R0 = 0x219FF6Cu;
        { uint _v = ctx.R1 << 2; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.C = (ctx.R1 & 0x40000000u) != 0; ctx.R1 = _v; }
        ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R1);
        uint _returnTarget = ctx.R14;
        Scheduler.Cycles += CPUTiming.JumpCycles(_returnTarget, ((_returnTarget & 1u) != 0));
        // Only a return target that differs from the entry R14 needs handling; with R14 unchanged,
        // the method simply returns to its C# caller.
        if ((_returnTarget & ~1u) != _origLr) {
          // Unsigned subtraction lets one compare cover both bounds. Targets from 0x207679E to
          // 0x20767A7 land inside this code and throw, while a lower address wraps to a large
          // value and passes the check.
          if ((_returnTarget & ~1u) - 0x207679Eu < 10u) throw Recomp.JumpError("FUN_0207679C", 0x20767A2u, _returnTarget);
          uint _tailLr = ctx.R14;
          // Control is handed to the new target, and TailJump then receives the R14 seen before
          // that jump together with _origLr.
          Recomp.IndirectJump(ctx, _returnTarget);
          Recomp.TailJump(ctx, _tailLr, _origLr);
        }
        // Sets CPSR bit 5, the Thumb bit, from bit 0 of the return address, as an ARM BX return
        // does.
        ctx.WriteCPSR((ctx.CPSR & unchecked((uint)~(1u << 5))) | ((ctx.R14 & 1u) << 5), 0xFF);
      }

      // -----
      // FUN_020767a8 @ 0x020767a8
      // -----
      public static void FUN_020767A8(RecompContext ctx) {
        // Reads the byte at offset 2 of entry R1 in the same 4-byte table; the base 0x219FF6E is
        // 0x219FF6C + 2, so R1 = 1 reads 0x219FF72. Only 8 bits are loaded, so R0 ends between 0
        // and 255.
        Recomp.NoteEntry(0x20767A8u);
        uint _origLr = ctx.R14 & ~1u;
        // The whole body lies in the block at 0x20767A0, so a single fetch charge covers it.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20767A0u, 4, true);
        Recomp.NoteBlock( ctx, 0x20767A8u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x20767A8u); }
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20767B0u);
        ctx.R0 = 0x219FF6Eu;
        { uint _v = ctx.R1 << 2; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.C = (ctx.R1 & 0x40000000u) != 0; ctx.R1 = _v; }
        ctx.R0 = Memory.Read8(ctx.R0 + ctx.R1);
        uint _returnTarget = ctx.R14;
        Scheduler.Cycles += CPUTiming.JumpCycles(_returnTarget, ((_returnTarget & 1u) != 0));
        if ((_returnTarget & ~1u) != _origLr) {
          // Return targets from 0x20767AA to 0x20767B3 fall inside this method and are rejected.
          if ((_returnTarget & ~1u) - 0x20767AAu < 10u) throw Recomp.JumpError("FUN_020767A8", 0x20767AEu, _returnTarget);
          uint _tailLr = ctx.R14;
          Recomp.IndirectJump(ctx, _returnTarget);
          Recomp.TailJump(ctx, _tailLr, _origLr);
        }
        ctx.WriteCPSR((ctx.CPSR & unchecked((uint)~(1u << 5))) | ((ctx.R14 & 1u) << 5), 0xFF);
      }

      // -----
      // FUN_020767b4 @ 0x020767b4
      // -----
      public static void FUN_020767B4(RecompContext ctx) {
        // Stores the low 16 bits of R2 as the halfword of entry R1, the write counterpart of
        // FUN_0207679C; the cast drops any higher bits of R2.
        Recomp.NoteEntry(0x20767B4u);
        uint _origLr = ctx.R14 & ~1u;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20767A0u, 4, true);
        Recomp.NoteBlock( ctx, 0x20767B4u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x20767B4u); }
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20767BCu);
        ctx.R0 = 0x219FF6Cu;
        { uint _v = ctx.R1 << 2; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.C = (ctx.R1 & 0x40000000u) != 0; ctx.R1 = _v; }
        Memory.Write16(ctx.R0 + ctx.R1, (ushort)ctx.R2);
        uint _returnTarget = ctx.R14;
        Scheduler.Cycles += CPUTiming.JumpCycles(_returnTarget, ((_returnTarget & 1u) != 0));
        if ((_returnTarget & ~1u) != _origLr) {
          if ((_returnTarget & ~1u) - 0x20767B6u < 10u) throw Recomp.JumpError("FUN_020767B4", 0x20767BAu, _returnTarget);
          uint _tailLr = ctx.R14;
          Recomp.IndirectJump(ctx, _returnTarget);
          Recomp.TailJump(ctx, _tailLr, _origLr);
        }
        ctx.WriteCPSR((ctx.CPSR & unchecked((uint)~(1u << 5))) | ((ctx.R14 & 1u) << 5), 0xFF);
      }

      // -----
      // FUN_020767c0 @ 0x020767c0
      // -----
      public static void FUN_020767C0(RecompContext ctx) {
        // Stores the low byte of R2 at offset 2 of entry R1, pairing with FUN_020767A8; for
        // example, R2 = 0x1FF stores 0xFF.
        Recomp.NoteEntry(0x20767C0u);
        uint _origLr = ctx.R14 & ~1u;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20767C0u, 4, true);
        Recomp.NoteBlock( ctx, 0x20767C0u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x20767C0u); }
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20767C8u);
        ctx.R0 = 0x219FF6Eu;
        { uint _v = ctx.R1 << 2; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.C = (ctx.R1 & 0x40000000u) != 0; ctx.R1 = _v; }
        Memory.Write8(ctx.R0 + ctx.R1, (byte)ctx.R2);
        uint _returnTarget = ctx.R14;
        Scheduler.Cycles += CPUTiming.JumpCycles(_returnTarget, ((_returnTarget & 1u) != 0));
        if ((_returnTarget & ~1u) != _origLr) {
          if ((_returnTarget & ~1u) - 0x20767C2u < 10u) throw Recomp.JumpError("FUN_020767C0", 0x20767C6u, _returnTarget);
          uint _tailLr = ctx.R14;
          Recomp.IndirectJump(ctx, _returnTarget);
          Recomp.TailJump(ctx, _tailLr, _origLr);
        }
        ctx.WriteCPSR((ctx.CPSR & unchecked((uint)~(1u << 5))) | ((ctx.R14 & 1u) << 5), 0xFF);
      }

      // -----
      // FUN_020767cc @ 0x020767cc
      // -----
      public static void FUN_020767CC(RecompContext ctx) {
        // Calls two functions through the table whose address is the first word of the object in
        // R0: first the entry at offset 0x10, then the one at 0x14. Each call gets R0 = object, R1
        // = the caller's R1 and R2 = 0. R4 and R5 carry R1 and the object across the first call,
        // because the code reloads R0 to R3 afterwards.
        Recomp.NoteEntry(0x20767CCu);
        uint _origLr = ctx.R14 & ~1u;
        // When a resume is pending, execution jumps straight past the matching call. This skips
        // the prologue, so the registers are not pushed a second time.
        if (Recomp.HasPendingResume) {
          if (Recomp.TakePendingResume(0x20767DAu)) goto L_20767da;
          if (Recomp.TakePendingResume(0x20767E6u)) goto L_20767e6;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20767C0u, 7, true);
        Recomp.NoteBlock( ctx, 0x20767CCu);
        if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x20767CCu); }
        // Pushes R3, R4, R5 and R14 at ascending addresses below SP before lowering SP by 16; the
        // exit pops them from the same layout.
        uint _stackAddr = ctx.R13 - 16;
        Memory.Write32(_stackAddr, (uint)ctx.R3);
        Memory.Write32(_stackAddr+4, (uint)ctx.R4);
        Memory.Write32(_stackAddr+8, (uint)ctx.R5);
        Memory.Write32(_stackAddr+12, (uint)ctx.R14);
        // Four consecutive words are charged as one sequential burst, so SequentialSaving is taken
        // off the count.
        Scheduler.Cycles -= CPUTiming.SequentialSaving(_stackAddr, 4, true);
        ctx.R13 -= 0x10;
        ctx.R3 = Loads.Word(ctx.R0);
        ctx.R5 = ctx.R0;
        // R3 now holds the first callee, the word at offset 0x10 of the table.
        ctx.R3 = Loads.Word(ctx.R3 + 0x10);
        ctx.R2 = 0;
        { uint _ts = ctx.R1 + 0; ctx.N = (int)_ts < 0; ctx.Z = _ts == 0; ctx.C = _ts < ctx.R1; ctx.V = (((ctx.R1 ^ _ts) & (0u ^ _ts)) & 0x80000000) != 0; ctx.R4 = _ts; }
        uint _returnTarget = ctx.R3;
        // The return address 0x20767DB is the resume point 0x20767DA with bit 0 set, which marks a
        // Thumb return.
        ctx.R14 = 0x20767DBu;
        Scheduler.Cycles += CPUTiming.JumpCycles(_returnTarget, ((_returnTarget & 1u) != 0));
        ctx.R14 = 0x20767DBu;
        // LookupFunc returns a delegate for the target address, which is run on the same context.
        Recomp.LookupFunc(_returnTarget)(ctx);
        // If unwinding is in progress and this frame cannot resume at 0x20767DA, the method
        // returns at once without restoring SP.
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20767DAu)) { return; }
L_20767da: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20767C0u, 3, true) + CPUTiming.FetchCycles(0x20767E0u, 3, true);
        ctx.R0 = ctx.R5;
        // The table pointer is reloaded from the object, since the first call may have changed R3.
        ctx.R3 = Loads.Word(ctx.R0);
        { uint _ts = ctx.R4 + 0; ctx.C = _ts < ctx.R4; ctx.V = (((ctx.R4 ^ _ts) & (0u ^ _ts)) & 0x80000000) != 0; ctx.R1 = _ts; }
        ctx.R3 = Loads.Word(ctx.R3 + 0x14);
        { uint _v = 0u; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.R2 = _v; }
        uint _returnTarget2 = ctx.R3;
        ctx.R14 = 0x20767E7u;
        Scheduler.Cycles += CPUTiming.JumpCycles(_returnTarget2, ((_returnTarget2 & 1u) != 0));
        ctx.R14 = 0x20767E7u;
        Recomp.LookupFunc(_returnTarget2)(ctx);
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20767E6u)) { return; }
L_20767e6: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20767E0u, 1, true);
        // One extra internal cycle is charged for the pop before the four reads.
        Scheduler.Cycles += 1;
        // Pops R3, R4, R5 and the saved R14 from SP, and the saved R14 becomes the return target
        // instead of the live R14.
        uint _origR13_42 = ctx.R13;
        ctx.R3 = Memory.Read32(_origR13_42);
        ctx.R4 = Memory.Read32(_origR13_42+4);
        ctx.R5 = Memory.Read32(_origR13_42+8);
        uint _loadedPc_42 = Memory.Read32(_origR13_42+12);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(_origR13_42, 4, false);
        ctx.R13 = _origR13_42 + 0x10;
        uint _returnTarget3;
        { _returnTarget3 = _loadedPc_42; Scheduler.Cycles += CPUTiming.JumpCycles(_returnTarget3, ((_returnTarget3 & 1u) != 0)); if ((_returnTarget3 & ~1u) != _origLr) { if ((_returnTarget3 & ~1u) == 0x20767DAu) { goto L_20767da; } if ((_returnTarget3 & ~1u) == 0x20767E6u) { goto L_20767e6; } if ((_returnTarget3 & ~1u) - 0x20767CEu < 0x1au) throw Recomp.JumpError("FUN_020767CC", 0x20767E6u, _returnTarget3); _origR13_42 = ctx.R14; Recomp.IndirectJump(ctx, _returnTarget3); Recomp.TailJump(ctx, _origR13_42, _origLr); } }
        // The Thumb bit comes from the popped target rather than R14, because R14 still holds the
        // return address of the second call.
        ctx.WriteCPSR((ctx.CPSR & unchecked((uint)~(1u << 5))) | ((_returnTarget3 & 1u) << 5), 0xFF);
      }

      // -----
      // FUN_020767e8 @ 0x020767e8
      // -----
      public static void FUN_020767E8(RecompContext ctx) {
        // Returns the address, not the contents, of entry R1 in the 4-byte table: R0 = 0x219FF6C +
        // R1*4, so R1 = 2 gives 0x219FF74. R2 keeps the base and R1 is left unchanged.
        Recomp.NoteEntry(0x20767E8u);
        uint _origLr = ctx.R14 & ~1u;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20767E0u, 4, true);
        Recomp.NoteBlock( ctx, 0x20767E8u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x20767E8u); }
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20767F0u);
        ctx.R2 = 0x219FF6Cu;
        ctx.R0 = (uint)(ctx.R1 << 2);
        { uint _ts = ctx.R2 + ctx.R0; ctx.N = (int)_ts < 0; ctx.Z = _ts == 0; ctx.C = _ts < ctx.R2; ctx.V = (((ctx.R2 ^ _ts) & (ctx.R0 ^ _ts)) & 0x80000000) != 0; ctx.R0 = _ts; }
        uint _returnTarget = ctx.R14;
        Scheduler.Cycles += CPUTiming.JumpCycles(_returnTarget, ((_returnTarget & 1u) != 0));
        if ((_returnTarget & ~1u) != _origLr) {
          if ((_returnTarget & ~1u) - 0x20767EAu < 10u) throw Recomp.JumpError("FUN_020767E8", 0x20767EEu, _returnTarget);
          uint _tailLr = ctx.R14;
          Recomp.IndirectJump(ctx, _returnTarget);
          Recomp.TailJump(ctx, _tailLr, _origLr);
        }
        ctx.WriteCPSR((ctx.CPSR & unchecked((uint)~(1u << 5))) | ((ctx.R14 & 1u) << 5), 0xFF);
      }

      // -----
      // FUN_020767f4 @ 0x020767f4
      // -----
      public static void FUN_020767F4(RecompContext ctx) {
        // Returns the constant 0x2D in R0 with no memory access, leaving N and Z both 0.
        Recomp.NoteEntry(0x20767F4u);
        uint _origLr = ctx.R14 & ~1u;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20767E0u, 2, true);
        Recomp.NoteBlock( ctx, 0x20767F4u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x20767F4u); }
        // movs r0, #0x2d
        { uint _v = 0x2Du; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.R0 = _v; }
        uint _returnTarget = ctx.R14;
        Scheduler.Cycles += CPUTiming.JumpCycles(_returnTarget, ((_returnTarget & 1u) != 0));
        if ((_returnTarget & ~1u) != _origLr) {
          // The body here is only two bytes, so the inside-range check covers just 0x20767F6 and
          // 0x20767F7.
          if ((_returnTarget & ~1u) - 0x20767F6u < 2u) throw Recomp.JumpError("FUN_020767F4", 0x20767F6u, _returnTarget);
          uint _tailLr = ctx.R14;
          Recomp.IndirectJump(ctx, _returnTarget);
          Recomp.TailJump(ctx, _tailLr, _origLr);
        }
        ctx.WriteCPSR((ctx.CPSR & unchecked((uint)~(1u << 5))) | ((ctx.R14 & 1u) << 5), 0xFF);
      }

      // -----
      // FUN_020767f8 @ 0x020767f8
      // -----
      public static void FUN_020767F8(RecompContext ctx) {
        // Reads the byte at offset 0 of entry R1 in the 2-byte table at 0x219F960; R1 = 5 reads
        // 0x219F96A.
        Recomp.NoteEntry(0x20767F8u);
        uint _origLr = ctx.R14 & ~1u;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x20767E0u, 4, true);
        Recomp.NoteBlock( ctx, 0x20767F8u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x20767F8u); }
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2076800u);
        ctx.R0 = 0x219F960u;
        { uint _v = ctx.R1 << 1; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.C = (ctx.R1 & 0x80000000u) != 0; ctx.R1 = _v; }
        ctx.R0 = Memory.Read8(ctx.R0 + ctx.R1);
        uint _returnTarget = ctx.R14;
        Scheduler.Cycles += CPUTiming.JumpCycles(_returnTarget, ((_returnTarget & 1u) != 0));
        if ((_returnTarget & ~1u) != _origLr) {
          if ((_returnTarget & ~1u) - 0x20767FAu < 10u) throw Recomp.JumpError("FUN_020767F8", 0x20767FEu, _returnTarget);
          uint _tailLr = ctx.R14;
          Recomp.IndirectJump(ctx, _returnTarget);
          Recomp.TailJump(ctx, _tailLr, _origLr);
        }
        ctx.WriteCPSR((ctx.CPSR & unchecked((uint)~(1u << 5))) | ((ctx.R14 & 1u) << 5), 0xFF);
      }

      // -----
      // FUN_02076804 @ 0x02076804
      // -----
      public static void FUN_02076804(RecompContext ctx) {
        // Reads the byte at offset 1 of the same 2-byte entry through the base 0x219F961; R1 = 5
        // reads 0x219F96B.
        Recomp.NoteEntry(0x2076804u);
        uint _origLr = ctx.R14 & ~1u;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2076800u, 4, true);
        Recomp.NoteBlock( ctx, 0x2076804u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x2076804u); }
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207680Cu);
        ctx.R0 = 0x219F961u;
        { uint _v = ctx.R1 << 1; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.C = (ctx.R1 & 0x80000000u) != 0; ctx.R1 = _v; }
        ctx.R0 = Memory.Read8(ctx.R0 + ctx.R1);
        uint _returnTarget = ctx.R14;
        Scheduler.Cycles += CPUTiming.JumpCycles(_returnTarget, ((_returnTarget & 1u) != 0));
        if ((_returnTarget & ~1u) != _origLr) {
          if ((_returnTarget & ~1u) - 0x2076806u < 10u) throw Recomp.JumpError("FUN_02076804", 0x207680Au, _returnTarget);
          uint _tailLr = ctx.R14;
          Recomp.IndirectJump(ctx, _returnTarget);
          Recomp.TailJump(ctx, _tailLr, _origLr);
        }
        ctx.WriteCPSR((ctx.CPSR & unchecked((uint)~(1u << 5))) | ((ctx.R14 & 1u) << 5), 0xFF);
      }

      // -----
      // FUN_02076810 @ 0x02076810
      // -----
      public static void FUN_02076810(RecompContext ctx) {
        // Stores the low byte of R2 at offset 0 of 2-byte entry R1, pairing with FUN_020767F8.
        Recomp.NoteEntry(0x2076810u);
        uint _origLr = ctx.R14 & ~1u;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2076800u, 4, true);
        Recomp.NoteBlock( ctx, 0x2076810u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x2076810u); }
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2076818u);
        ctx.R0 = 0x219F960u;
        { uint _v = ctx.R1 << 1; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.C = (ctx.R1 & 0x80000000u) != 0; ctx.R1 = _v; }
        Memory.Write8(ctx.R0 + ctx.R1, (byte)ctx.R2);
        uint _returnTarget = ctx.R14;
        Scheduler.Cycles += CPUTiming.JumpCycles(_returnTarget, ((_returnTarget & 1u) != 0));
        if ((_returnTarget & ~1u) != _origLr) {
          if ((_returnTarget & ~1u) - 0x2076812u < 10u) throw Recomp.JumpError("FUN_02076810", 0x2076816u, _returnTarget);
          uint _tailLr = ctx.R14;
          Recomp.IndirectJump(ctx, _returnTarget);
          Recomp.TailJump(ctx, _tailLr, _origLr);
        }
        ctx.WriteCPSR((ctx.CPSR & unchecked((uint)~(1u << 5))) | ((ctx.R14 & 1u) << 5), 0xFF);
      }

      // -----
      // FUN_0207681c @ 0x0207681c
      // -----
      public static void FUN_0207681C(RecompContext ctx) {
        // Stores the low byte of R2 at offset 1 of entry R1, pairing with FUN_02076804.
        Recomp.NoteEntry(0x207681Cu);
        uint _origLr = ctx.R14 & ~1u;
        // The body crosses from the 0x2076800 block into the 0x2076820 block, so the fetch charge
        // is split between them.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2076800u, 2, true) + CPUTiming.FetchCycles(0x2076820u, 2, true);
        Recomp.NoteBlock( ctx, 0x207681Cu);
        if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x207681Cu); }
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2076824u);
        ctx.R0 = 0x219F961u;
        { uint _v = ctx.R1 << 1; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.C = (ctx.R1 & 0x80000000u) != 0; ctx.R1 = _v; }
        Memory.Write8(ctx.R0 + ctx.R1, (byte)ctx.R2);
        uint _returnTarget = ctx.R14;
        Scheduler.Cycles += CPUTiming.JumpCycles(_returnTarget, ((_returnTarget & 1u) != 0));
        if ((_returnTarget & ~1u) != _origLr) {
          if ((_returnTarget & ~1u) - 0x207681Eu < 10u) throw Recomp.JumpError("FUN_0207681C", 0x2076822u, _returnTarget);
          uint _tailLr = ctx.R14;
          Recomp.IndirectJump(ctx, _returnTarget);
          Recomp.TailJump(ctx, _tailLr, _origLr);
        }
        ctx.WriteCPSR((ctx.CPSR & unchecked((uint)~(1u << 5))) | ((ctx.R14 & 1u) << 5), 0xFF);
      }

      // -----
      // FUN_02076828 @ 0x02076828
      // -----
      public static void FUN_02076828(RecompContext ctx) {
        // Makes the same pair of calls as FUN_020767CC: the table entries at 0x10 and then 0x14,
        // each with the entry R1 and R2 = 0. Its resume points are 0x2076836 and 0x2076842.
        Recomp.NoteEntry(0x2076828u);
        uint _origLr = ctx.R14 & ~1u;
        if (Recomp.HasPendingResume) {
          if (Recomp.TakePendingResume(0x2076836u)) goto L_2076836;
          if (Recomp.TakePendingResume(0x2076842u)) goto L_2076842;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2076820u, 7, true);
        Recomp.NoteBlock( ctx, 0x2076828u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x2076828u); }
        uint _stackAddr = ctx.R13 - 16;
        Memory.Write32(_stackAddr, (uint)ctx.R3);
        Memory.Write32(_stackAddr+4, (uint)ctx.R4);
        Memory.Write32(_stackAddr+8, (uint)ctx.R5);
        Memory.Write32(_stackAddr+12, (uint)ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(_stackAddr, 4, true);
        ctx.R13 -= 0x10;
        ctx.R3 = Loads.Word(ctx.R0);
        ctx.R5 = ctx.R0;
        ctx.R3 = Loads.Word(ctx.R3 + 0x10);
        ctx.R2 = 0;
        { uint _ts = ctx.R1 + 0; ctx.N = (int)_ts < 0; ctx.Z = _ts == 0; ctx.C = _ts < ctx.R1; ctx.V = (((ctx.R1 ^ _ts) & (0u ^ _ts)) & 0x80000000) != 0; ctx.R4 = _ts; }
        uint _returnTarget = ctx.R3;
        ctx.R14 = 0x2076837u;
        Scheduler.Cycles += CPUTiming.JumpCycles(_returnTarget, ((_returnTarget & 1u) != 0));
        ctx.R14 = 0x2076837u;
        Recomp.LookupFunc(_returnTarget)(ctx);
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2076836u)) { return; }
L_2076836: ;
        // The fetch split differs from FUN_020767CC, with five counts in the 0x2076820 block and
        // one in the 0x2076840 block, because these instructions sit at different offsets.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2076820u, 5, true) + CPUTiming.FetchCycles(0x2076840u, 1, true);
        ctx.R0 = ctx.R5;
        ctx.R3 = Loads.Word(ctx.R0);
        { uint _ts = ctx.R4 + 0; ctx.C = _ts < ctx.R4; ctx.V = (((ctx.R4 ^ _ts) & (0u ^ _ts)) & 0x80000000) != 0; ctx.R1 = _ts; }
        ctx.R3 = Loads.Word(ctx.R3 + 0x14);
        { uint _v = 0u; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.R2 = _v; }
        uint _returnTarget2 = ctx.R3;
        ctx.R14 = 0x2076843u;
        Scheduler.Cycles += CPUTiming.JumpCycles(_returnTarget2, ((_returnTarget2 & 1u) != 0));
        ctx.R14 = 0x2076843u;
        Recomp.LookupFunc(_returnTarget2)(ctx);
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2076842u)) { return; }
L_2076842: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2076840u, 1, true);
        Scheduler.Cycles += 1;
        uint _origR13_42 = ctx.R13;
        ctx.R3 = Memory.Read32(_origR13_42);
        ctx.R4 = Memory.Read32(_origR13_42+4);
        ctx.R5 = Memory.Read32(_origR13_42+8);
        uint _loadedPc_42 = Memory.Read32(_origR13_42+12);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(_origR13_42, 4, false);
        ctx.R13 = _origR13_42 + 0x10;
        uint _returnTarget3;
        { _returnTarget3 = _loadedPc_42; Scheduler.Cycles += CPUTiming.JumpCycles(_returnTarget3, ((_returnTarget3 & 1u) != 0)); if ((_returnTarget3 & ~1u) != _origLr) { if ((_returnTarget3 & ~1u) == 0x2076836u) { goto L_2076836; } if ((_returnTarget3 & ~1u) == 0x2076842u) { goto L_2076842; } if ((_returnTarget3 & ~1u) - 0x207682Au < 0x1au) throw Recomp.JumpError("FUN_02076828", 0x2076842u, _returnTarget3); _origR13_42 = ctx.R14; Recomp.IndirectJump(ctx, _returnTarget3); Recomp.TailJump(ctx, _origR13_42, _origLr); } }
        ctx.WriteCPSR((ctx.CPSR & unchecked((uint)~(1u << 5))) | ((_returnTarget3 & 1u) << 5), 0xFF);
      }
    }
  }
}
