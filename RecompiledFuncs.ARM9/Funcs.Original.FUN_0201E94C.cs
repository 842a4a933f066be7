/*
 * Looks up a 16-byte key in a table on the emulated ARM9 and returns in R0 the index of the
 * matching entry, or 0xFFFFFFFF when the key pointer in R1 is null, the table in R0 is empty, or
 * no entry matches. Tables whose count byte is below 16 are scanned entry by entry. Larger tables
 * are searched by walking a bit-indexed tree of 4-byte nodes, and the single entry it reaches is
 * then compared in full. R4–R7 are pushed on the emulated stack at entry and popped on both exits,
 * and instruction costs are charged to Scheduler.Cycles throughout. A pending-resume check at
 * entry lets execution re-enter at any internal block.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Inputs are R0 = table pointer and R1 = pointer to a four-word key. The code reads the
        /// table this way: byte 1 is the entry count, and the halfword at 6 is an offset to a
        /// header. The halfword at header+2 is a further offset to the entries, which are 16 bytes
        /// each with the key in their first four words.
        /// </summary>
        public static void FUN_0201E94C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0201E94Cu);
            // Keeps the caller's return address without its Thumb bit. When the final jump target
            // in R14 equals it, the method returns normally instead of dispatching elsewhere.
            uint __lrGuard = ctx.R14 & ~1u;
            // If a resume point was recorded for one of this method's internal blocks, execution
            // skips the prologue and continues at that block.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0201E95Cu)) goto _0201e95c;
                if (Recomp.TakePendingResume(0x0201E974u)) goto _0201e974;
                if (Recomp.TakePendingResume(0x0201E98Cu)) goto _0201e98c;
                if (Recomp.TakePendingResume(0x0201E98Eu)) goto _0201e98e;
                if (Recomp.TakePendingResume(0x0201E9A6u)) goto _0201e9a6;
                if (Recomp.TakePendingResume(0x0201E9B0u)) goto _0201e9b0;
                if (Recomp.TakePendingResume(0x0201E9C6u)) goto _0201e9c6;
                if (Recomp.TakePendingResume(0x0201E9E8u)) goto _0201e9e8;
                if (Recomp.TakePendingResume(0x0201EA02u)) goto _0201ea02;
                if (Recomp.TakePendingResume(0x0201EA04u)) goto _0201ea04;
                if (Recomp.TakePendingResume(0x0201EA24u)) goto _0201ea24;
                if (Recomp.TakePendingResume(0x0201EA28u)) goto _0201ea28;
            }
            // Charges the fetch cost of the opening instructions, then lets the scheduler run any
            // events that are due before work starts.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E940, 4, true);
            Recomp.NoteBlock(ctx, 0x0201E94Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0201E94Cu);
            // __FUNCTION_ENTRY 0201e94c
            // __PROLOGUE {r4,r5,r6,r7}
            uint __sp0 = ctx.R13;
            // Pushes R4–R7 as four consecutive words below the stack pointer, lowest register at
            // the lowest address. SequentialSaving is credited back because the four words are
            // moved as one block transfer.
            uint __nsp = __sp0 - 0x00000010u;
            Memory.Write32(__nsp + 0x00000000, ctx.R4);
            Memory.Write32(__nsp + 0x00000004, ctx.R5);
            Memory.Write32(__nsp + 0x00000008, ctx.R6);
            Memory.Write32(__nsp + 0x0000000C, ctx.R7);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__nsp, 4, true);
            ctx.R13 = __sp0 - 0x00000010u;
            // __PROLOGUE_END
            ctx.R2 = ctx.R0;
            uint tk = ctx.R1;
            uint rk = 0x00000000u;
            // Compares the key pointer with zero. A non-null key goes on to the search, and a null
            // key falls through to the 0xFFFFFFFF result.
            uint resk = tk - rk;
            ctx.Z = resk == 0;
            ctx.C = tk >= rk;
            ctx.V = (int)((tk ^ rk) & (tk ^ resk)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E95C, true);
                goto _0201e95c;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201E940, 4, true);
            ctx.R0 = 0x00000000u;
            // Bitwise NOT of zero gives 0xFFFFFFFF, the not-found result, with N set and Z clear.
            uint tq = ~(uint)(ctx.R0);
            ctx.N = (int)tq < 0;
            ctx.Z = tq == 0;
            ctx.R0 = tq;
            // Pops the saved R4–R7 and releases the 16 stack bytes before returning.
            uint __spq = ctx.R13;
            uint __mspq = __spq + 0x00000000;
            ctx.R4 = Memory.Read32(__mspq);
            ctx.R5 = Memory.Read32(__mspq + 4);
            ctx.R6 = Memory.Read32(__mspq + 8);
            ctx.R7 = Memory.Read32(__mspq + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__mspq, 4, false);
            ctx.R13 = __spq + 16u;
            uint __destq = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__destq, (__destq & 1) != 0);
            // A return target other than the entry return address is routed three ways. Known
            // block addresses jump back inside, any other address within this method throws, and
            // anything outside runs as an indirect jump followed by a tail jump.
            if ((__destq & ~1u) != __lrGuard)
            {
                switch (__destq & ~1u)
                {
                    case 0x0201E95Cu: goto _0201e95c;
                    case 0x0201E974u: goto _0201e974;
                    case 0x0201E98Cu: goto _0201e98c;
                    case 0x0201E98Eu: goto _0201e98e;
                    case 0x0201E9A6u: goto _0201e9a6;
                    case 0x0201E9B0u: goto _0201e9b0;
                    case 0x0201E9C6u: goto _0201e9c6;
                    case 0x0201E9E8u: goto _0201e9e8;
                    case 0x0201EA02u: goto _0201ea02;
                    case 0x0201EA04u: goto _0201ea04;
                    case 0x0201EA24u: goto _0201ea24;
                    case 0x0201EA28u: goto _0201ea28;
                }
                // Unsigned subtraction turns the range test into one compare. Targets from
                // 0x0201E94E to 0x0201EA2B fall below 0xDE; for example, 0x0201E960 - 0x0201E94E =
                // 0x12.
                if (((__destq & ~1u) - 0x0201E94Eu) < 0xDE)
                    throw Recomp.JumpError(nameof(FUN_0201E94C), 0x0201E95Au, __destq);
                uint __retq = ctx.R14;
                Recomp.IndirectJump(ctx, __destq);
                Recomp.TailJump(ctx, __retq, __lrGuard);
            }
            // Copies bit 0 of the return address into CPSR bit 5. An odd address therefore resumes
            // in Thumb state and an even one in ARM state.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
            return;
            _0201e95c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E940, 2, true) + CPUTiming.FetchCycles(0x0201E960, 2, true);
            // Byte 1 of the table is the entry count. R12 keeps a copy because the tree path needs
            // it after R0 has been reused.
            ctx.R0 = Memory.Read8((uint)(ctx.R2) + (0x00000001u));
            ctx.R12 = ctx.R0;
            uint tmp = ctx.R0;
            uint rhs = 0x00000010u;
            // Counts of 16 or more take the tree search at _0201e9b0, and smaller counts are
            // scanned. A count of 16 passes 16 >= 16 and uses the tree, while 15 is scanned.
            ctx.C = tmp >= rhs;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E9B0, true);
                goto _0201e9b0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E960, 8, true);
            ctx.R6 = (uint)(ctx.R12);
            ctx.R0 = 0x00000000u;
            // The four key words stay in R3, R4, R5 and R1 for the whole scan. Loading R1 last
            // overwrites the key pointer, so this path no longer has it.
            ctx.R3 = Loads.Word((uint)(ctx.R1 + 0x00000000));
            ctx.R4 = Loads.Word((uint)(ctx.R1 + 0x00000004));
            ctx.R5 = Loads.Word((uint)(ctx.R1 + 0x00000008));
            ctx.R1 = Loads.Word((uint)(ctx.R1 + 0x0000000c));
            uint tmp2 = (uint)(ctx.R6);
            uint rhs2 = 0x00000000u;
            uint res2 = tmp2 - rhs2;
            ctx.Z = res2 == 0;
            ctx.C = tmp2 >= rhs2;
            ctx.V = (int)((tmp2 ^ rhs2) & (tmp2 ^ res2)) < 0;
            // Unsigned lower-or-same against zero is true only for zero, so an empty table goes
            // straight to the not-found result.
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EA24, true);
                goto _0201ea24;
            }
            // This is the loop head of the linear scan, with R0 as the index. It is also a
            // scheduler check point on every pass.
            _0201e974:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E960, 2, true);
            Recomp.NoteBlock(ctx, 0x0201E974u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0201E974u);
            // A null table pointer, or an index at or past the count re-read from byte 1, selects
            // address 0 as the entry instead of computing one.
            uint tz = (uint)(ctx.R2);
            ctx.Z = tz == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E98C, true);
                goto _0201e98c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E960, 3, true);
            ctx.R6 = Memory.Read8((uint)(ctx.R2) + (0x00000001u));
            uint tg0 = (uint)(ctx.R0);
            uint rg0 = (uint)(ctx.R6);
            ctx.C = tg0 >= rg0;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E98C, true);
                goto _0201e98c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E960, 1, true) + CPUTiming.FetchCycles(0x0201E980, 6, true);
            // Entry address = table + halfword[table+6], then + halfword[that+2], then + index*16.
            // For table 0x02200000 with offsets 0x20 and 0x10 and index 3: 0x02200030 + 0x30 =
            // 0x02200060.
            ctx.R6 = Loads.Halfword((uint)(ctx.R2 + 0x00000006));
            ctx.R7 = (uint)(ctx.R2) + (uint)(ctx.R6);
            ctx.R6 = Loads.Halfword((uint)(ctx.R7 + 0x00000002));
            ctx.R7 = (uint)(ctx.R7) + (uint)(ctx.R6);
            ctx.R6 = (uint)(ctx.R0) << 4;
            ctx.R6 = (uint)(ctx.R7) + (uint)(ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E98E, true);
            goto _0201e98e;
            _0201e98c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E980, 1, true);
            ctx.R6 = 0x00000000u;
            _0201e98e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E980, 3, true);
            // Compares the entry's four words to the key in order. The first difference moves to
            // the next index; only a match on all four leaves R0 holding the index as the result.
            ctx.R7 = Loads.Word((uint)(ctx.R6));
            uint rw0 = (uint)(ctx.R7) - (uint)(ctx.R3);
            ctx.Z = rw0 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E9A6, true);
                goto _0201e9a6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E980, 3, true);
            ctx.R7 = Loads.Word((uint)(ctx.R6 + 0x00000004));
            uint rw1 = (uint)(ctx.R7) - (uint)(ctx.R4);
            ctx.Z = rw1 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E9A6, true);
                goto _0201e9a6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E980, 3, true);
            ctx.R7 = Loads.Word((uint)(ctx.R6 + 0x00000008));
            uint rw2 = (uint)(ctx.R7) - (uint)(ctx.R5);
            ctx.Z = rw2 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E9A6, true);
                goto _0201e9a6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E9A0, 3, true);
            ctx.R6 = Loads.Word((uint)(ctx.R6 + 0x0000000c));
            uint tw3 = (uint)(ctx.R6);
            uint rw3 = (uint)(ctx.R1);
            uint resw3 = tw3 - rw3;
            ctx.N = (int)resw3 < 0;
            ctx.Z = resw3 == 0;
            ctx.C = tw3 >= rw3;
            ctx.V = (int)((tw3 ^ rw3) & (tw3 ^ resw3)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EA28, true);
                goto _0201ea28;
            }
            _0201e9a6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E9A0, 4, true);
            // The count is re-read from the table on each pass. The loop continues while index+1
            // is unsigned-lower than the count, so with a count of 5, indices 0 through 4 are
            // tried before returning 0xFFFFFFFF.
            ctx.R6 = Memory.Read8((uint)(ctx.R2) + (0x00000001u));
            ctx.R0 = (uint)(ctx.R0) + 0x00000001u;
            uint ti = (uint)(ctx.R0);
            uint ri = (uint)(ctx.R6);
            uint resi = ti - ri;
            ctx.C = ti >= ri;
            ctx.V = (int)((ti ^ ri) & (ti ^ resi)) < 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E974, true);
                goto _0201e974;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E9A0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EA24, true);
            goto _0201ea24;
            // Tree nodes are 4 bytes starting at table+8. Byte 0 is a bit number, bytes 1 and 2
            // are the child indices for a 0 or 1 bit, and byte 3 is an entry index. Node 0's byte
            // 1 names the first node to visit, and zero there gives not-found.
            _0201e9b0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E9A0, 5, true);
            ctx.R7 = (uint)(ctx.R2);
            ctx.R7 = (uint)(ctx.R7) + 0x00000008u;
            ctx.R0 = Memory.Read8((uint)(ctx.R7) + (0x00000001u));
            uint t7 = (uint)(ctx.R0);
            uint r7 = 0x00000000u;
            uint res7 = t7 - r7;
            ctx.Z = res7 == 0;
            ctx.C = t7 >= r7;
            ctx.V = (int)((t7 ^ r7) & (t7 ^ res7)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EA24, true);
                goto _0201ea24;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E9A0, 3, true) + CPUTiming.FetchCycles(0x0201E9C0, 3, true);
            ctx.R0 = (uint)(ctx.R0) << 2;
            ctx.R5 = (uint)(ctx.R7) + (uint)(ctx.R0);
            ctx.R6 = Memory.Read8((uint)(ctx.R7) + (uint)(ctx.R0));
            ctx.R0 = Memory.Read8((uint)(ctx.R7));
            uint ta = (uint)(ctx.R0);
            uint tb = (uint)(ctx.R6);
            uint ra = ta - tb;
            ctx.Z = ra == 0;
            ctx.C = ta >= tb;
            // The descent runs only when the parent's bit number is unsigned-higher than the
            // child's. Otherwise the child is already the landing node.
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E9E8, true);
                goto _0201e9e8;
            }
            // Each step tests key bit R6 by reading key word (R6 >> 5) and bit (R6 & 31). For bit
            // number 37 that is word 1, bit 5; a 0 follows the node's byte 1 and a 1 follows its
            // byte 2.
            _0201e9c6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201E9C0, 13, true) + CPUTiming.FetchCycles(0x0201E9E0, 4, true);
            Recomp.NoteBlock(ctx, 0x0201E9C6u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0201E9C6u);
            ctx.R0 = (uint)((int)(ctx.R6) >> 5);
            uint shifted = (uint)(ctx.R0) << 2;
            ctx.C = (ctx.R0 & 0x40000000u) != 0;
            ctx.R0 = shifted;
            ctx.R3 = Loads.Word((uint)(ctx.R1 + (uint)(ctx.R0)));
            ctx.R0 = 0x0000001fu;
            ctx.R0 = (uint)(ctx.R0) & (uint)(ctx.R6);
            ctx.R3 = Shifter.LSR(ctx.R3, (uint)(ctx.R0) & 0xFFu);
            ctx.R0 = 0x00000001u;
            ctx.R0 = (uint)(ctx.R0) & (uint)(ctx.R3);
            ctx.R0 = (uint)(ctx.R5) + (uint)(ctx.R0);
            ctx.R0 = Memory.Read8((uint)(ctx.R0) + (0x00000001u));
            // R4 keeps the node just left, so its bit number can be compared with the new node's.
            ctx.R4 = (uint)(ctx.R5);
            ctx.R0 = (uint)(ctx.R0) << 2;
            ctx.R5 = (uint)(ctx.R7) + (uint)(ctx.R0);
            ctx.R6 = Memory.Read8((uint)(ctx.R7) + (uint)(ctx.R0));
            ctx.R0 = Memory.Read8((uint)(ctx.R4));
            uint t4 = (uint)(ctx.R0);
            uint r4 = (uint)(ctx.R6);
            uint r5 = t4 - r4;
            ctx.Z = r5 == 0;
            ctx.C = t4 >= r4;
            // The descent continues while bit numbers strictly decrease. Bit numbers are bytes, so
            // the loop takes at most 256 steps before it reaches an equal or higher one.
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E9C6, true);
                goto _0201e9c6;
            }
            _0201e9e8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E9E0, 3, true);
            // Byte 3 of the landing node names the only candidate entry. It must still be compared
            // against the whole key, because the walk inspects only some key bits.
            ctx.R0 = Memory.Read8((uint)(ctx.R5) + (0x00000003u));
            uint t2 = (uint)(ctx.R2);
            ctx.Z = t2 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EA02, true);
                goto _0201ea02;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E9E0, 3, true);
            // Uses the count saved in R12. An entry index at or past it, or a null table, gives
            // entry address 0.
            ctx.R3 = (uint)(ctx.R12);
            uint tg = (uint)(ctx.R0);
            uint rg = (uint)(ctx.R3);
            ctx.C = tg >= rg;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EA02, true);
                goto _0201ea02;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E9E0, 6, true) + CPUTiming.FetchCycles(0x0201EA00, 1, true);
            // Computes the entry address the same way as the linear scan: table plus the two
            // halfword offsets plus index*16.
            ctx.R3 = Loads.Halfword((uint)(ctx.R2 + 0x00000006));
            ctx.R3 = (uint)(ctx.R2) + (uint)(ctx.R3);
            ctx.R2 = Loads.Halfword((uint)(ctx.R3 + 0x00000002));
            ctx.R3 = (uint)(ctx.R3) + (uint)(ctx.R2);
            ctx.R2 = (uint)(ctx.R0) << 4;
            ctx.R2 = (uint)(ctx.R3) + (uint)(ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EA04, true);
            goto _0201ea04;
            _0201ea02:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EA00, 1, true);
            ctx.R2 = 0x00000000u;
            _0201ea04:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EA00, 4, true);
            // R1 is still the key pointer here, so each key word is loaded alongside the matching
            // entry word. Any mismatch returns 0xFFFFFFFF, and a full match returns the entry
            // index still held in R0.
            ctx.R4 = Loads.Word((uint)(ctx.R2));
            ctx.R3 = Loads.Word((uint)(ctx.R1));
            uint t5 = (uint)(ctx.R4);
            uint r5u = (uint)(ctx.R3);
            uint ra2 = t5 - r5u;
            ctx.Z = ra2 == 0;
            ctx.C = t5 >= r5u;
            ctx.V = (int)((t5 ^ r5u) & (t5 ^ ra2)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EA24, true);
                goto _0201ea24;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EA00, 4, true);
            ctx.R4 = Loads.Word((uint)(ctx.R2 + 0x00000004));
            ctx.R3 = Loads.Word((uint)(ctx.R1 + 0x00000004));
            uint tm = (uint)(ctx.R4);
            uint rm2 = (uint)(ctx.R3);
            uint rm = tm - rm2;
            ctx.Z = rm == 0;
            ctx.C = tm >= rm2;
            ctx.V = (int)((tm ^ rm2) & (tm ^ rm)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EA24, true);
                goto _0201ea24;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EA00, 4, true);
            ctx.R4 = Loads.Word((uint)(ctx.R2 + 0x00000008));
            ctx.R3 = Loads.Word((uint)(ctx.R1 + 0x00000008));
            uint tn = (uint)(ctx.R4);
            uint rn = (uint)(ctx.R3);
            uint rn2 = tn - rn;
            ctx.Z = rn2 == 0;
            ctx.C = tn >= rn;
            ctx.V = (int)((tn ^ rn) & (tn ^ rn2)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EA24, true);
                goto _0201ea24;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EA00, 2, true) + CPUTiming.FetchCycles(0x0201EA20, 2, true);
            ctx.R2 = Loads.Word((uint)(ctx.R2 + 0x0000000c));
            ctx.R1 = Loads.Word((uint)(ctx.R1 + 0x0000000c));
            uint to = (uint)(ctx.R2);
            uint ro = (uint)(ctx.R1);
            uint ro2 = to - ro;
            ctx.N = (int)ro2 < 0;
            ctx.Z = ro2 == 0;
            ctx.C = to >= ro;
            ctx.V = (int)((to ^ ro) & (to ^ ro2)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EA28, true);
                goto _0201ea28;
            }
            // This is the shared not-found exit: R0 = ~0 = 0xFFFFFFFF.
            _0201ea24:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201EA20, 2, true);
            ctx.R0 = 0x00000000u;
            uint ts = ~(uint)(ctx.R0);
            ctx.N = (int)ts < 0;
            ctx.Z = ts == 0;
            ctx.R0 = (uint)(ts);
            // Both found and not-found results leave through here. R4–R7 are restored and the
            // return through R14 uses the same routing as the null-key exit.
            _0201ea28:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201EA20, 2, true);
            uint __sp1 = ctx.R13;
            uint __msp0 = __sp1 + 0x00000000;
            ctx.R4 = Memory.Read32(__msp0);
            ctx.R5 = Memory.Read32(__msp0 + 4);
            ctx.R6 = Memory.Read32(__msp0 + 8);
            ctx.R7 = Memory.Read32(__msp0 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__msp0, 4, false);
            ctx.R13 = __sp1 + 16u;
            uint __dest = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__dest, (__dest & 1) != 0);
            // Returning to the address captured at entry skips the dispatch and ends the method
            // normally.
            if ((__dest & ~1u) == __lrGuard)
                goto _0201ea2a;
            switch (__dest & ~1u)
            {
                case 0x0201E95Cu: goto _0201e95c;
                case 0x0201E974u: goto _0201e974;
                case 0x0201E98Cu: goto _0201e98c;
                case 0x0201E98Eu: goto _0201e98e;
                case 0x0201E9A6u: goto _0201e9a6;
                case 0x0201E9B0u: goto _0201e9b0;
                case 0x0201E9C6u: goto _0201e9c6;
                case 0x0201E9E8u: goto _0201e9e8;
                case 0x0201EA02u: goto _0201ea02;
                case 0x0201EA04u: goto _0201ea04;
                case 0x0201EA24u: goto _0201ea24;
                case 0x0201EA28u: goto _0201ea28;
            }
            if (((__dest & ~1u) - 0x0201E94Eu) < 0xDE)
                throw Recomp.JumpError(nameof(FUN_0201E94C), 0x0201EA2Au, __dest);
            uint __ret = ctx.R14;
            Recomp.IndirectJump(ctx, __dest);
            Recomp.TailJump(ctx, __ret, __lrGuard);
            _0201ea2a:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
            return;
        }
    }
}
