/*
 * Eleven entry points, laid out 0x1C bytes apart, each take 24 off R0 and set the N, Z, C and V
 * flags from that add. Each then passes control to a fixed odd address loaded from a literal, with
 * R2 and R13 back at their entry values and R12 left holding the caller's R2. Every method runs
 * the same sequence: record the entry, charge fetch and literal-read cycles to Scheduler.Cycles,
 * service due events, run the body, then pop the next target off the stack. The word just below
 * R13 is scratch space and is written twice: first to park R2, then to carry the target. Because
 * of this, the final pop decides where control goes.
 */
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Entry at 0x20C969C. With R0 = 0x20 on entry it leaves R0 = 8 with C set, then continues
        /// at literal 34369289 unless that address equals the return address.
        /// </summary>
        public static void FUN_020C969C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20C969C);
            // Bit 0 of R14 is cleared so the target comparison ignores the state bit. The unmasked
            // R14 is read again at the end to rebuild CPSR bit 5.
            uint bxReturn = ctx.R14 & ~1u;
            // Fetch cost is charged for each 32-byte-aligned region the code touches: 2 fetches
            // from 0x20C9680 and 7 from 0x20C96A0. Every method here charges nine fetches in
            // total, plus a fixed 2.
            Scheduler.Cycles += (long)(2 + CPUTiming.FetchCycles(0x20C9680, 2, true)
                                + CPUTiming.FetchCycles(0x20C96A0, 7, true));
            // Events are serviced before the body whenever the cycles just charged reach
            // NextEvent, so the flags and registers they see are the caller's.
            Recomp.NoteBlock(ctx, 0x20C969C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x20C969C);
            { uint _sp = ctx.R13; Memory.Write32(_sp - 4u, ctx.R2); ctx.R13 = _sp - 4u; Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x20C96B0); }
            // The push above is charged as the literal read at 0x20C96B0 that yields this value.
            // 0xFFFFFFE8 is -24 as a signed word, so the unchecked add subtracts 24 modulo 2^32.
            // R0 = 0x10 gives 0xFFFFFFF8 with N set and C clear. V is set only for R0 from
            // 0x80000000 to 0x80000017.
            ctx.R2 = 0xFFFFFFE8u;
            { uint _lhs = ctx.R2, _rhs = ctx.R0, _r = unchecked(_lhs + _rhs); ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _lhs; ctx.V = (int)((_lhs ^ _r) & (_rhs ^ _r)) < 0; ctx.R0 = _r; }
            { uint _sp = ctx.R13; ctx.R2 = Memory.Read32(_sp); ctx.R13 = _sp + 4u; }
            // R2 was just reloaded from the word pushed on entry, so it again holds the caller's
            // R2. R12 keeps that copy while R2 is borrowed to carry the target.
            ctx.R12 = ctx.R2;
            // The second literal read, at 0x20C96B4, supplies the jump target.
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x20C96B4);
            // The target is pushed and then popped straight into _pc, so R2 can be restored from
            // R12 in between without losing the target.
            ctx.R2 = 34369289;
            { uint _sp = ctx.R13; Memory.Write32(_sp - 4u, ctx.R2); ctx.R13 = _sp - 4u; }
            ctx.R2 = ctx.R12;
            { uint _sp = ctx.R13; uint _pc = Memory.Read32(_sp); ctx.R13 = _sp + 4u;
              // The literal is odd, so JumpCycles gets true here. The pop leaves R13 equal to its
              // entry value.
              Scheduler.Cycles += (long)CPUTiming.JumpCycles(_pc, (_pc & 1u) != 0);
              // An unsigned subtraction folds both bounds into one compare. Targets 0x20C969E
              // through 0x20C96B7, the rest of this method's own 28 bytes, throw. The entry
              // 0x20C969C wraps to a huge value and does not. Any other target runs through
              // IndirectJump and then TailJump with R14 captured before that call. A target equal
              // to bxReturn skips both.
              if ((_pc & ~1u) != bxReturn) { if ((_pc & ~1u) - 0x20C969Eu < 26u) throw Recomp.JumpError("FUN_020C969C", 0x20C96AC, _pc); uint _ltr = ctx.R14; Recomp.IndirectJump(ctx, _pc); Recomp.TailJump(ctx, _ltr, bxReturn); } }
            // Bit 5 (0x20) is cleared, then set from bit 0 of R14 as it stands now, which
            // IndirectJump or TailJump may have changed since entry.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Entry at 0x20C96B8 runs the same sequence, with literals read at 0x20C96CC and 0x20C96D0
        /// and target literal 34370597.
        /// </summary>
        public static void FUN_020C96B8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20C96B8);
            uint bxReturn = ctx.R14 & ~1u;
            // The nine fetches split 4 and 5 across the regions at 0x20C96A0 and 0x20C96C0.
            Scheduler.Cycles += (long)(2 + CPUTiming.FetchCycles(0x20C96A0, 4, true)
                                + CPUTiming.FetchCycles(0x20C96C0, 5, true));
            Recomp.NoteBlock(ctx, 0x20C96B8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x20C96B8);
            { uint _sp = ctx.R13; Memory.Write32(_sp - 4u, ctx.R2); ctx.R13 = _sp - 4u; Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x20C96CC); }
            // R0 = 0x18 on entry gives 0 with Z and C set and N clear.
            ctx.R2 = 0xFFFFFFE8u;
            { uint _lhs = ctx.R2, _rhs = ctx.R0, _r = unchecked(_lhs + _rhs); ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _lhs; ctx.V = (int)((_lhs ^ _r) & (_rhs ^ _r)) < 0; ctx.R0 = _r; }
            { uint _sp = ctx.R13; ctx.R2 = Memory.Read32(_sp); ctx.R13 = _sp + 4u; }
            ctx.R12 = ctx.R2;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x20C96D0);
            ctx.R2 = 34370597;
            { uint _sp = ctx.R13; Memory.Write32(_sp - 4u, ctx.R2); ctx.R13 = _sp - 4u; }
            ctx.R2 = ctx.R12;
            { uint _sp = ctx.R13; uint _pc = Memory.Read32(_sp); ctx.R13 = _sp + 4u;
              Scheduler.Cycles += (long)CPUTiming.JumpCycles(_pc, (_pc & 1u) != 0);
              // Throws for targets 0x20C96BA through 0x20C96D3, a range that ends just before the
              // next entry at 0x20C96D4.
              if ((_pc & ~1u) != bxReturn) { if ((_pc & ~1u) - 0x20C96BAu < 26u) throw Recomp.JumpError("FUN_020C96B8", 0x20C96C8, _pc); uint _ltr = ctx.R14; Recomp.IndirectJump(ctx, _pc); Recomp.TailJump(ctx, _ltr, bxReturn); } }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Entry at 0x20C96D4, target literal 34370585. Its literal words sit at 0x20C96E8 and
        /// 0x20C96EC.
        /// </summary>
        public static void FUN_020C96D4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20C96D4);
            uint bxReturn = ctx.R14 & ~1u;
            // The nine fetches split 6 and 3 across the regions at 0x20C96C0 and 0x20C96E0.
            Scheduler.Cycles += (long)(2 + CPUTiming.FetchCycles(0x20C96C0, 6, true)
                                + CPUTiming.FetchCycles(0x20C96E0, 3, true));
            Recomp.NoteBlock(ctx, 0x20C96D4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x20C96D4);
            { uint _sp = ctx.R13; Memory.Write32(_sp - 4u, ctx.R2); ctx.R13 = _sp - 4u; Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x20C96E8); }
            // R0 = 0 on entry gives 0xFFFFFFE8 with N set and C clear, since the add produces no
            // carry.
            ctx.R2 = 0xFFFFFFE8u;
            { uint _lhs = ctx.R2, _rhs = ctx.R0, _r = unchecked(_lhs + _rhs); ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _lhs; ctx.V = (int)((_lhs ^ _r) & (_rhs ^ _r)) < 0; ctx.R0 = _r; }
            { uint _sp = ctx.R13; ctx.R2 = Memory.Read32(_sp); ctx.R13 = _sp + 4u; }
            ctx.R12 = ctx.R2;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x20C96EC);
            ctx.R2 = 34370585;
            { uint _sp = ctx.R13; Memory.Write32(_sp - 4u, ctx.R2); ctx.R13 = _sp - 4u; }
            ctx.R2 = ctx.R12;
            { uint _sp = ctx.R13; uint _pc = Memory.Read32(_sp); ctx.R13 = _sp + 4u;
              Scheduler.Cycles += (long)CPUTiming.JumpCycles(_pc, (_pc & 1u) != 0);
              // The guarded range here is 0x20C96D6 through 0x20C96EF.
              if ((_pc & ~1u) != bxReturn) { if ((_pc & ~1u) - 0x20C96D6u < 26u) throw Recomp.JumpError("FUN_020C96D4", 0x20C96E4, _pc); uint _ltr = ctx.R14; Recomp.IndirectJump(ctx, _pc); Recomp.TailJump(ctx, _ltr, bxReturn); } }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Entry at 0x20C96F0, target literal 34370793, with literals read at 0x20C9704 and
        /// 0x20C9708.
        /// </summary>
        public static void FUN_020C96F0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20C96F0);
            uint bxReturn = ctx.R14 & ~1u;
            // The nine fetches split 8 and 1 across the regions at 0x20C96E0 and 0x20C9700.
            Scheduler.Cycles += (long)(2 + CPUTiming.FetchCycles(0x20C96E0, 8, true)
                                + CPUTiming.FetchCycles(0x20C9700, 1, true));
            Recomp.NoteBlock(ctx, 0x20C96F0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x20C96F0);
            { uint _sp = ctx.R13; Memory.Write32(_sp - 4u, ctx.R2); ctx.R13 = _sp - 4u; Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x20C9704); }
            // R0 = 0x80000000 gives 0x7FFFFFE8 with V and C set and N clear, because a negative
            // operand yields a positive sum.
            ctx.R2 = 0xFFFFFFE8u;
            { uint _lhs = ctx.R2, _rhs = ctx.R0, _r = unchecked(_lhs + _rhs); ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _lhs; ctx.V = (int)((_lhs ^ _r) & (_rhs ^ _r)) < 0; ctx.R0 = _r; }
            { uint _sp = ctx.R13; ctx.R2 = Memory.Read32(_sp); ctx.R13 = _sp + 4u; }
            ctx.R12 = ctx.R2;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x20C9708);
            ctx.R2 = 34370793;
            { uint _sp = ctx.R13; Memory.Write32(_sp - 4u, ctx.R2); ctx.R13 = _sp - 4u; }
            ctx.R2 = ctx.R12;
            { uint _sp = ctx.R13; uint _pc = Memory.Read32(_sp); ctx.R13 = _sp + 4u;
              Scheduler.Cycles += (long)CPUTiming.JumpCycles(_pc, (_pc & 1u) != 0);
              // Guards 0x20C96F2 through 0x20C970B. R14 is saved in _ltr before IndirectJump so
              // TailJump receives the pre-call value.
              if ((_pc & ~1u) != bxReturn) { if ((_pc & ~1u) - 0x20C96F2u < 26u) throw Recomp.JumpError("FUN_020C96F0", 0x20C9700, _pc); uint _ltr = ctx.R14; Recomp.IndirectJump(ctx, _pc); Recomp.TailJump(ctx, _ltr, bxReturn); } }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Entry at 0x20C970C, target literal 34370781, with literals read at 0x20C9720 and
        /// 0x20C9724.
        /// </summary>
        public static void FUN_020C970C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20C970C);
            uint bxReturn = ctx.R14 & ~1u;
            // All nine fetches are charged to the single region at 0x20C9700.
            Scheduler.Cycles += (long)(2 + CPUTiming.FetchCycles(0x20C9700, 9, true));
            Recomp.NoteBlock(ctx, 0x20C970C);
            // Pending events run here, before the push, so they see the caller's stack pointer.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x20C970C);
            { uint _sp = ctx.R13; Memory.Write32(_sp - 4u, ctx.R2); ctx.R13 = _sp - 4u; Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x20C9720); }
            ctx.R2 = 0xFFFFFFE8u;
            { uint _lhs = ctx.R2, _rhs = ctx.R0, _r = unchecked(_lhs + _rhs); ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _lhs; ctx.V = (int)((_lhs ^ _r) & (_rhs ^ _r)) < 0; ctx.R0 = _r; }
            { uint _sp = ctx.R13; ctx.R2 = Memory.Read32(_sp); ctx.R13 = _sp + 4u; }
            ctx.R12 = ctx.R2;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x20C9724);
            ctx.R2 = 34370781;
            { uint _sp = ctx.R13; Memory.Write32(_sp - 4u, ctx.R2); ctx.R13 = _sp - 4u; }
            ctx.R2 = ctx.R12;
            { uint _sp = ctx.R13; uint _pc = Memory.Read32(_sp); ctx.R13 = _sp + 4u;
              Scheduler.Cycles += (long)CPUTiming.JumpCycles(_pc, (_pc & 1u) != 0);
              // Guards 0x20C970E through 0x20C9727.
              if ((_pc & ~1u) != bxReturn) { if ((_pc & ~1u) - 0x20C970Eu < 26u) throw Recomp.JumpError("FUN_020C970C", 0x20C971C, _pc); uint _ltr = ctx.R14; Recomp.IndirectJump(ctx, _pc); Recomp.TailJump(ctx, _ltr, bxReturn); } }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Entry at 0x20C9728, target literal 34372201, with literals read at 0x20C973C and
        /// 0x20C9740.
        /// </summary>
        public static void FUN_020C9728(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20C9728);
            uint bxReturn = ctx.R14 & ~1u;
            // All nine fetches are charged to the region at 0x20C9720.
            Scheduler.Cycles += (long)(2 + CPUTiming.FetchCycles(0x20C9720, 9, true));
            Recomp.NoteBlock(ctx, 0x20C9728);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x20C9728);
            { uint _sp = ctx.R13; Memory.Write32(_sp - 4u, ctx.R2); ctx.R13 = _sp - 4u; Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x20C973C); }
            ctx.R2 = 0xFFFFFFE8u;
            { uint _lhs = ctx.R2, _rhs = ctx.R0, _r = unchecked(_lhs + _rhs); ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _lhs; ctx.V = (int)((_lhs ^ _r) & (_rhs ^ _r)) < 0; ctx.R0 = _r; }
            { uint _sp = ctx.R13; ctx.R2 = Memory.Read32(_sp); ctx.R13 = _sp + 4u; }
            ctx.R12 = ctx.R2;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x20C9740);
            ctx.R2 = 34372201;
            { uint _sp = ctx.R13; Memory.Write32(_sp - 4u, ctx.R2); ctx.R13 = _sp - 4u; }
            ctx.R2 = ctx.R12;
            { uint _sp = ctx.R13; uint _pc = Memory.Read32(_sp); ctx.R13 = _sp + 4u;
              Scheduler.Cycles += (long)CPUTiming.JumpCycles(_pc, (_pc & 1u) != 0);
              // Guards 0x20C972A through 0x20C9743.
              if ((_pc & ~1u) != bxReturn) { if ((_pc & ~1u) - 0x20C972Au < 26u) throw Recomp.JumpError("FUN_020C9728", 0x20C9738, _pc); uint _ltr = ctx.R14; Recomp.IndirectJump(ctx, _pc); Recomp.TailJump(ctx, _ltr, bxReturn); } }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Entry at 0x20C9744, target literal 34372189, with literals read at 0x20C9758 and
        /// 0x20C975C.
        /// </summary>
        public static void FUN_020C9744(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20C9744);
            uint bxReturn = ctx.R14 & ~1u;
            // All nine fetches are charged to the region at 0x20C9740.
            Scheduler.Cycles += (long)(2 + CPUTiming.FetchCycles(0x20C9740, 9, true));
            Recomp.NoteBlock(ctx, 0x20C9744);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x20C9744);
            { uint _sp = ctx.R13; Memory.Write32(_sp - 4u, ctx.R2); ctx.R13 = _sp - 4u; Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x20C9758); }
            ctx.R2 = 0xFFFFFFE8u;
            { uint _lhs = ctx.R2, _rhs = ctx.R0, _r = unchecked(_lhs + _rhs); ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _lhs; ctx.V = (int)((_lhs ^ _r) & (_rhs ^ _r)) < 0; ctx.R0 = _r; }
            { uint _sp = ctx.R13; ctx.R2 = Memory.Read32(_sp); ctx.R13 = _sp + 4u; }
            ctx.R12 = ctx.R2;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x20C975C);
            ctx.R2 = 34372189;
            { uint _sp = ctx.R13; Memory.Write32(_sp - 4u, ctx.R2); ctx.R13 = _sp - 4u; }
            ctx.R2 = ctx.R12;
            { uint _sp = ctx.R13; uint _pc = Memory.Read32(_sp); ctx.R13 = _sp + 4u;
              Scheduler.Cycles += (long)CPUTiming.JumpCycles(_pc, (_pc & 1u) != 0);
              // Guards 0x20C9746 through 0x20C975F.
              if ((_pc & ~1u) != bxReturn) { if ((_pc & ~1u) - 0x20C9746u < 26u) throw Recomp.JumpError("FUN_020C9744", 0x20C9754, _pc); uint _ltr = ctx.R14; Recomp.IndirectJump(ctx, _pc); Recomp.TailJump(ctx, _ltr, bxReturn); } }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Entry at 0x20C9760, target literal 34373509, with literals read at 0x20C9774 and
        /// 0x20C9778.
        /// </summary>
        public static void FUN_020C9760(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20C9760);
            uint bxReturn = ctx.R14 & ~1u;
            // The region base equals the entry here, so all nine fetches start at 0x20C9760.
            Scheduler.Cycles += (long)(2 + CPUTiming.FetchCycles(0x20C9760, 9, true));
            Recomp.NoteBlock(ctx, 0x20C9760);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x20C9760);
            { uint _sp = ctx.R13; Memory.Write32(_sp - 4u, ctx.R2); ctx.R13 = _sp - 4u; Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x20C9774); }
            ctx.R2 = 0xFFFFFFE8u;
            { uint _lhs = ctx.R2, _rhs = ctx.R0, _r = unchecked(_lhs + _rhs); ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _lhs; ctx.V = (int)((_lhs ^ _r) & (_rhs ^ _r)) < 0; ctx.R0 = _r; }
            { uint _sp = ctx.R13; ctx.R2 = Memory.Read32(_sp); ctx.R13 = _sp + 4u; }
            ctx.R12 = ctx.R2;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x20C9778);
            ctx.R2 = 34373509;
            { uint _sp = ctx.R13; Memory.Write32(_sp - 4u, ctx.R2); ctx.R13 = _sp - 4u; }
            ctx.R2 = ctx.R12;
            { uint _sp = ctx.R13; uint _pc = Memory.Read32(_sp); ctx.R13 = _sp + 4u;
              Scheduler.Cycles += (long)CPUTiming.JumpCycles(_pc, (_pc & 1u) != 0);
              // Guards 0x20C9762 through 0x20C977B.
              if ((_pc & ~1u) != bxReturn) { if ((_pc & ~1u) - 0x20C9762u < 26u) throw Recomp.JumpError("FUN_020C9760", 0x20C9770, _pc); uint _ltr = ctx.R14; Recomp.IndirectJump(ctx, _pc); Recomp.TailJump(ctx, _ltr, bxReturn); } }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Entry at 0x20C977C, target literal 34373497, with literals read at 0x20C9790 and
        /// 0x20C9794.
        /// </summary>
        public static void FUN_020C977C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20C977C);
            uint bxReturn = ctx.R14 & ~1u;
            // As in the first method, the nine fetches split 2 and 7, here across 0x20C9760 and
            // 0x20C9780.
            Scheduler.Cycles += (long)(2 + CPUTiming.FetchCycles(0x20C9760, 2, true)
                                + CPUTiming.FetchCycles(0x20C9780, 7, true));
            Recomp.NoteBlock(ctx, 0x20C977C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x20C977C);
            { uint _sp = ctx.R13; Memory.Write32(_sp - 4u, ctx.R2); ctx.R13 = _sp - 4u; Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x20C9790); }
            ctx.R2 = 0xFFFFFFE8u;
            { uint _lhs = ctx.R2, _rhs = ctx.R0, _r = unchecked(_lhs + _rhs); ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _lhs; ctx.V = (int)((_lhs ^ _r) & (_rhs ^ _r)) < 0; ctx.R0 = _r; }
            { uint _sp = ctx.R13; ctx.R2 = Memory.Read32(_sp); ctx.R13 = _sp + 4u; }
            ctx.R12 = ctx.R2;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x20C9794);
            ctx.R2 = 34373497;
            { uint _sp = ctx.R13; Memory.Write32(_sp - 4u, ctx.R2); ctx.R13 = _sp - 4u; }
            ctx.R2 = ctx.R12;
            { uint _sp = ctx.R13; uint _pc = Memory.Read32(_sp); ctx.R13 = _sp + 4u;
              Scheduler.Cycles += (long)CPUTiming.JumpCycles(_pc, (_pc & 1u) != 0);
              // Guards 0x20C977E through 0x20C9797.
              if ((_pc & ~1u) != bxReturn) { if ((_pc & ~1u) - 0x20C977Eu < 26u) throw Recomp.JumpError("FUN_020C977C", 0x20C978C, _pc); uint _ltr = ctx.R14; Recomp.IndirectJump(ctx, _pc); Recomp.TailJump(ctx, _ltr, bxReturn); } }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Entry at 0x20C9798, target literal 34374157, with literals read at 0x20C97AC and
        /// 0x20C97B0.
        /// </summary>
        public static void FUN_020C9798(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20C9798);
            uint bxReturn = ctx.R14 & ~1u;
            // The nine fetches split 4 and 5 across 0x20C9780 and 0x20C97A0.
            Scheduler.Cycles += (long)(2 + CPUTiming.FetchCycles(0x20C9780, 4, true)
                                + CPUTiming.FetchCycles(0x20C97A0, 5, true));
            Recomp.NoteBlock(ctx, 0x20C9798);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x20C9798);
            { uint _sp = ctx.R13; Memory.Write32(_sp - 4u, ctx.R2); ctx.R13 = _sp - 4u; Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x20C97AC); }
            ctx.R2 = 0xFFFFFFE8u;
            { uint _lhs = ctx.R2, _rhs = ctx.R0, _r = unchecked(_lhs + _rhs); ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _lhs; ctx.V = (int)((_lhs ^ _r) & (_rhs ^ _r)) < 0; ctx.R0 = _r; }
            { uint _sp = ctx.R13; ctx.R2 = Memory.Read32(_sp); ctx.R13 = _sp + 4u; }
            ctx.R12 = ctx.R2;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x20C97B0);
            ctx.R2 = 34374157;
            { uint _sp = ctx.R13; Memory.Write32(_sp - 4u, ctx.R2); ctx.R13 = _sp - 4u; }
            ctx.R2 = ctx.R12;
            { uint _sp = ctx.R13; uint _pc = Memory.Read32(_sp); ctx.R13 = _sp + 4u;
              Scheduler.Cycles += (long)CPUTiming.JumpCycles(_pc, (_pc & 1u) != 0);
              // Guards 0x20C979A through 0x20C97B3.
              if ((_pc & ~1u) != bxReturn) { if ((_pc & ~1u) - 0x20C979Au < 26u) throw Recomp.JumpError("FUN_020C9798", 0x20C97A8, _pc); uint _ltr = ctx.R14; Recomp.IndirectJump(ctx, _pc); Recomp.TailJump(ctx, _ltr, bxReturn); } }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Entry at 0x20C97B4, target literal 34374145. It is the last of the eleven entries.
        /// </summary>
        public static void FUN_020C97B4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20C97B4);
            uint bxReturn = ctx.R14 & ~1u;
            // The nine fetches split 6 and 3 across 0x20C97A0 and 0x20C97C0.
            Scheduler.Cycles += (long)(2 + CPUTiming.FetchCycles(0x20C97A0, 6, true)
                                + CPUTiming.FetchCycles(0x20C97C0, 3, true));
            Recomp.NoteBlock(ctx, 0x20C97B4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x20C97B4);
            { uint _sp = ctx.R13; Memory.Write32(_sp - 4u, ctx.R2); ctx.R13 = _sp - 4u; Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x20C97C8); }
            ctx.R2 = 0xFFFFFFE8u;
            { uint _lhs = ctx.R2, _rhs = ctx.R0, _r = unchecked(_lhs + _rhs); ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _lhs; ctx.V = (int)((_lhs ^ _r) & (_rhs ^ _r)) < 0; ctx.R0 = _r; }
            { uint _sp = ctx.R13; ctx.R2 = Memory.Read32(_sp); ctx.R13 = _sp + 4u; }
            ctx.R12 = ctx.R2;
            // The literal here and the one at 0x20C97C8 occupy the last two words of this method's
            // 28-byte span.
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x20C97CC);
            ctx.R2 = 34374145;
            { uint _sp = ctx.R13; Memory.Write32(_sp - 4u, ctx.R2); ctx.R13 = _sp - 4u; }
            ctx.R2 = ctx.R12;
            { uint _sp = ctx.R13; uint _pc = Memory.Read32(_sp); ctx.R13 = _sp + 4u;
              Scheduler.Cycles += (long)CPUTiming.JumpCycles(_pc, (_pc & 1u) != 0);
              // Guards 0x20C97B6 through 0x20C97CF, the end of that span.
              if ((_pc & ~1u) != bxReturn) { if ((_pc & ~1u) - 0x20C97B6u < 26u) throw Recomp.JumpError("FUN_020C97B4", 0x20C97C4, _pc); uint _ltr = ctx.R14; Recomp.IndirectJump(ctx, _pc); Recomp.TailJump(ctx, _ltr, bxReturn); } }
            // The state bit is rebuilt from whatever R14 holds after any indirect call, as in the
            // other entries.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
