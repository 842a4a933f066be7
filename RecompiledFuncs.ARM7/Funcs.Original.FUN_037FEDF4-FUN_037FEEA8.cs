/*
 * Apart from FUN_037FEE6C, which stores one byte and returns through R14, each routine here runs
 * the same frame against the ARM7 register file in RecompContext. It records entry, adds each
 * block's cycle cost to Scheduler.Cycles and services due events. It then pushes registers below
 * R13, runs the body, and pops the saved return address into R3 to dispatch on it. Nested calls
 * set R14 to the next address with bit 0 set and are bracketed by PushActiveCall and
 * PopActiveCall. After a call, the routine returns early during an unwind unless TryResumeAt
 * accepts that call's label, and a later entry with a pending resume jumps straight to that label.
 * FUN_037FEDF4 and FUN_037FEE30 change bit masks around three calls, FUN_037FEE78 packs fields
 * into a byte, and FUN_037FEEA8 fills a 16-byte record chosen by index.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Clears bit 7 of the byte addressed by the word at 0x037FEE24, then calls FUN_037FB2BE
        /// with R0 = 128, FUN_037FEBC4 with R0 = 0x40000 and FUN_03802078 with R0 = 0. Finally it
        /// ANDs the halfword addressed by the word at 0x037FEE28 with the word at 0x037FEE2C. R4 is
        /// saved at entry and restored at exit.
        /// </summary>
        public static void FUN_037FEDF4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FEDF4);
            // Drops bit 0 so the exit dispatch can recognise a plain return whatever the Thumb bit
            // of the popped target.
            uint lr = ctx.R14 & ~1u;
            // With a pending resume, control jumps to the label after the call whose address
            // matches, skipping the prologue, the push and every step before that call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x037FEE08))
                    goto L0_037FEE08;
                if (Recomp.TakePendingResume(0x037FEE0E))
                    goto L1_037FEE0E;
                if (Recomp.TakePendingResume(0x037FEE14))
                    goto L2_037FEE14;
            }
            Scheduler.Cycles += 24;
            Recomp.NoteBlock(ctx, 0x037FEDF4);
            // Events are checked only here at entry, once this block's cost brings Cycles up to
            // NextEvent; later blocks only add cycles.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FEDF4);
            {
                // Pushes R4 then R14 into the 8 bytes below R13, lowest address first, matching
                // the two single pops at exit.
                uint _ea = (uint)((int)ctx.R13 - 8);
                Memory.Write32(_ea, ctx.R4);
                Memory.Write32(_ea + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 2);
            }
            ctx.R13 = (uint)((int)ctx.R13 - 8);
            ctx.R2 = Loads.Word(0x037FEE24);
            ctx.R0 = 127u;
            ctx.R1 = Memory.Read8(ctx.R2);
            ctx.R4 = 128u;
            // 127 keeps bits 0 to 6, so only bit 7 is cleared before the write-back; for example,
            // 0xC3 becomes 0x43.
            ctx.R0 = ctx.R0 & ctx.R1;
            Memory.Write8(ctx.R2, (byte)ctx.R0);
            ctx.R0 = 128u;
            ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
            ctx.R0 = ctx.R0;
            Scheduler.Cycles += 4;
            // The return address is the next instruction, 0x037FEE08, with bit 0 set for Thumb
            // state; PushActiveCall, TryResumeAt and the label use it without that bit.
            ctx.R14 = 0x037FEE09;
            Recomp.PushActiveCall(0x037FEE08);
            Funcs.FUN_037FB2BE(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FEE08)) return;
            L0_037FEE08:
            Scheduler.Cycles += 6;
            // R4 is read here as the 128 set before the call: 128 << 11 gives 0x40000, and C takes
            // bit 21 of R4, the last bit shifted out, which is 0 for 128.
            ctx.R0 = ctx.R4 << 11;
            ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
            ctx.C = (ctx.R4 & 0x200000u) != 0;
            ctx.R0 = ctx.R0;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FEE0F;
            Recomp.PushActiveCall(0x037FEE0E);
            Funcs.FUN_037FEBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FEE0E)) return;
            L1_037FEE0E:
            Scheduler.Cycles += 6;
            ctx.R0 = 0u;
            ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
            ctx.R0 = ctx.R0;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FEE15;
            Recomp.PushActiveCall(0x037FEE14);
            Funcs.FUN_03802078(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FEE14)) return;
            L2_037FEE14:
            Scheduler.Cycles += 26;
            // Both the halfword's address and the AND mask are words read from fixed addresses, so
            // the stored mask decides which bits survive.
            ctx.R2 = Loads.Word(0x037FEE28);
            ctx.R0 = Loads.Word(0x037FEE2C);
            ctx.R1 = Loads.Halfword(ctx.R2);
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
            ctx.R0 = ctx.R0;
            Memory.Write16(ctx.R2, (ushort)ctx.R0);
            {
                // Pops the saved R4 first, then the saved R14 into R3 as the return target.
                uint _ea = ctx.R13;
                ctx.R4 = Memory.Read32(_ea);
                ctx.R13 += 4;
            }
            {
                uint _ea = ctx.R13;
                ctx.R3 = Memory.Read32(_ea);
                ctx.R13 += 4;
            }
            uint _target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
            // A target equal to the entry return address is a normal return and needs nothing
            // more.
            if ((_target & ~1u) == lr)
            {
            }
            else if ((_target & ~1u) - 0x037FEDF6u < 46u)
            {
                // The unsigned subtraction folds both bounds into one test, because targets below
                // 0x037FEDF6 wrap to large values. Only 0x037FEDF6 to 0x037FEE23 land here; for
                // example, 0x037FEE08 gives 0x12. A jump into the middle of this routine has no
                // label, so it throws.
                throw Recomp.JumpError("FUN_037FEDF4", 0x037FEE22, _target);
            }
            else
            {
                // Any other target runs through IndirectJump, and TailJump then completes the flow
                // using the saved R14 and the entry return address.
                uint _lr = ctx.R14;
                Recomp.IndirectJump(ctx, _target);
                Recomp.TailJump(ctx, _lr, lr);
            }
            // Bit 5 of CPSR is the Thumb state bit. It is replaced by bit 0 of the return address
            // as the return address stands at exit.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_target & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Sets bit 0 of the halfword addressed by the word at 0x037FEE60. It then calls
        /// FUN_03802078 with R0 = 1, FUN_037FB2B6 with R0 = 256 and FUN_037FEBC4 with R0 set to the
        /// word stored at 0x037FEE64. Last, it sets bit 7 of the byte addressed by the word at
        /// 0x037FEE68. The frame, resume labels and exit dispatch follow FUN_037FEDF4.
        /// </summary>
        public static void FUN_037FEE30(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FEE30);
            uint lr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x037FEE42))
                    goto L0_037FEE42;
                if (Recomp.TakePendingResume(0x037FEE4A))
                    goto L1_037FEE4A;
                if (Recomp.TakePendingResume(0x037FEE50))
                    goto L2_037FEE50;
            }
            Scheduler.Cycles += 22;
            Recomp.NoteBlock(ctx, 0x037FEE30);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FEE30);
            {
                uint _ea = (uint)((int)ctx.R13 - 8);
                Memory.Write32(_ea, ctx.R4);
                Memory.Write32(_ea + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 2);
            }
            ctx.R13 = (uint)((int)ctx.R13 - 8);
            ctx.R1 = Loads.Word(0x037FEE60);
            ctx.R4 = 1u;
            ctx.R0 = Loads.Halfword(ctx.R1);
            ctx.R0 = ctx.R0 | ctx.R4;
            Memory.Write16(ctx.R1, (ushort)ctx.R0);
            ctx.R0 = 1u;
            ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
            ctx.R0 = ctx.R0;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FEE43;
            Recomp.PushActiveCall(0x037FEE42);
            Funcs.FUN_03802078(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FEE42)) return;
            L0_037FEE42:
            Scheduler.Cycles += 8;
            // R4 is read here as the 1 set before the call, so it becomes 256.
            ctx.R4 = ctx.R4 + 255;
            {
                // Adding zero copies R4 into R0 and sets flags: N and Z follow the value, while C
                // and V come out 0 because adding 0 can neither carry nor overflow.
                uint _add_a = ctx.R4, _add_b = 0, _add_r = _add_a + _add_b;
                ctx.N = (int)_add_r < 0; ctx.Z = _add_r == 0; ctx.C = _add_r < _add_a; ctx.V = (int)((_add_a ^ _add_r) & (_add_b ^ _add_r)) < 0;
                ctx.R0 = _add_r;
            }
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FEE4B;
            Recomp.PushActiveCall(0x037FEE4A);
            Funcs.FUN_037FB2B6(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FEE4A)) return;
            L1_037FEE4A:
            Scheduler.Cycles += 8;
            ctx.R0 = Loads.Word(0x037FEE64);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FEE51;
            Recomp.PushActiveCall(0x037FEE50);
            Funcs.FUN_037FEBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FEE50)) return;
            L2_037FEE50:
            Scheduler.Cycles += 24;
            ctx.R2 = Loads.Word(0x037FEE68);
            ctx.R0 = 128u;
            ctx.R1 = Memory.Read8(ctx.R2);
            // OR with 128 sets bit 7 and keeps bits 0 to 6 as read; for example, 0x43 becomes
            // 0xC3.
            ctx.R0 = ctx.R0 | ctx.R1;
            ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
            ctx.R0 = ctx.R0;
            Memory.Write8(ctx.R2, (byte)ctx.R0);
            {
                uint _ea = ctx.R13;
                ctx.R4 = Memory.Read32(_ea);
                ctx.R13 += 4;
            }
            {
                uint _ea = ctx.R13;
                ctx.R3 = Memory.Read32(_ea);
                ctx.R13 += 4;
            }
            uint _target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
            if ((_target & ~1u) == lr)
            {
            }
            else if ((_target & ~1u) - 0x037FEE32u < 46u)
            {
                // Targets 0x037FEE32 to 0x037FEE5F lie inside this routine and throw.
                throw Recomp.JumpError("FUN_037FEE30", 0x037FEE5E, _target);
            }
            else
            {
                uint _lr = ctx.R14;
                Recomp.IndirectJump(ctx, _target);
                Recomp.TailJump(ctx, _lr, lr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_target & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Writes the low byte of R0 to the address held in the word at 0x037FEE74 and returns
        /// through R14. It calls nothing and uses no stack, so it has no resume labels.
        /// </summary>
        public static void FUN_037FEE6C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FEE6C);
            uint lr = ctx.R14 & ~1u;
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x037FEE6C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FEE6C);
            ctx.R1 = Loads.Word(0x037FEE74);
            Memory.Write8(ctx.R1, (byte)ctx.R0);
            {
                uint _target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                if ((_target & ~1u) == lr)
                {
                }
                else if ((_target & ~1u) - 0x037FEE6Eu < 4u)
                {
                    // Only 0x037FEE6E to 0x037FEE71 count as inside this short routine.
                    throw Recomp.JumpError("FUN_037FEE6C", 0x037FEE70, _target);
                }
                else
                {
                    uint _lr = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _lr, lr);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Rewrites the byte addressed by the word at 0x037FEEA4 from R0 to R3 and keeps only its
        /// current bit 7. The new byte is R0 | R1 &lt;&lt; 2 | R2 &lt;&lt; 4 | R3 &lt;&lt; 5 | bit7
        /// &lt;&lt; 7, cut to 8 bits. For example, R0 = 1, R1 = 1, R2 = 0 and R3 = 1 with bit 7 set
        /// give 1 + 4 + 32 + 128 = 0xA5.
        /// </summary>
        public static void FUN_037FEE78(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FEE78);
            uint lr = ctx.R14 & ~1u;
            // The two resume labels are the join points of the bit 7 test, which are also the
            // addresses the exit dispatch can jump back to.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x037FEE88))
                    goto L0_037FEE88;
                if (Recomp.TakePendingResume(0x037FEE8A))
                    goto L1_037FEE8A;
            }
            Scheduler.Cycles += 16;
            Recomp.NoteBlock(ctx, 0x037FEE78);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FEE78);
            {
                uint _ea = (uint)((int)ctx.R13 - 16);
                Memory.Write32(_ea, ctx.R3);
                Memory.Write32(_ea + 4, ctx.R4);
                Memory.Write32(_ea + 8, ctx.R5);
                Memory.Write32(_ea + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 4);
            }
            ctx.R13 = (uint)((int)ctx.R13 - 16);
            ctx.R4 = Loads.Word(0x037FEEA4);
            ctx.R5 = Memory.Read8(ctx.R4);
            ctx.R4 = 128u;
            // Masking with 128 isolates bit 7, and the two paths turn it into R4 = 0 or R4 = 1;
            // the set case skips the zeroing at L0.
            ctx.R4 = ctx.R4 & ctx.R5;
            ctx.Z = ctx.R4 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
            }
            else
            {
                Scheduler.Cycles += 4;
                ctx.R4 = 1u;
                Scheduler.Cycles += 4;
                goto L1_037FEE8A;
            }
            L0_037FEE88:
            Scheduler.Cycles += 2;
            ctx.R4 = 0u;
            L1_037FEE8A:
            do
            {
                Scheduler.Cycles += 32;
                ctx.R5 = ctx.R2 << 4;
                // The 0 or 1 in R4 goes back to bit 7.
                ctx.R4 = ctx.R4 << 7;
                ctx.R2 = ctx.R3 << 5;
                ctx.R2 = ctx.R2 | ctx.R4;
                uint _lsl = ctx.R1 << 2;
                // C takes bit 30, the last bit shifted out by a shift of 2.
                ctx.C = (ctx.R1 & 0x40000000u) != 0;
                ctx.R1 = _lsl;
                ctx.R2 = ctx.R2 | ctx.R5;
                ctx.R1 = ctx.R1 | ctx.R2;
                ctx.R1 = ctx.R1 | ctx.R0;
                ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0;
                // R0 has already been ORed into R1, so it can hold the address again; Write8
                // stores only the low 8 bits of R1.
                ctx.R0 = Loads.Word(0x037FEEA4);
                Memory.Write8(ctx.R0, (byte)ctx.R1);
                {
                    // Restores R3, R4 and R5 from the three lower slots, then the next pop
                    // overwrites R3 with the R14 slot at offset 12, the return target.
                    uint _base = ctx.R13;
                    uint _ea = _base;
                    ctx.R3 = Memory.Read32(_ea);
                    ctx.R4 = Memory.Read32(_ea + 4);
                    ctx.R5 = Memory.Read32(_ea + 8);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 3);
                    ctx.R13 = _base + 12;
                }
                {
                    uint _ea = ctx.R13;
                    ctx.R3 = Memory.Read32(_ea);
                    ctx.R13 += 4;
                }
                // The loop handles jumps back into the body. A popped 0x037FEE88 re-enters at the
                // zeroing of R4, while 0x037FEE8A repeats the packing with R4 as it is. The entry
                // return address breaks out, and other addresses from 0x037FEE7A to 0x037FEEA3
                // throw.
                uint _target = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                if ((_target & ~1u) == lr)
                {
                    break;
                }
                else if ((_target & ~1u) == 0x037FEE88)
                {
                    goto L0_037FEE88;
                }
                else if ((_target & ~1u) == 0x037FEE8A)
                {
                }
                else if ((_target & ~1u) - 0x037FEE7Au < 42u)
                {
                    throw Recomp.JumpError("FUN_037FEE78", 0x037FEEA2, _target);
                }
                else
                {
                    uint _lr = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _lr, lr);
                    break;
                }
            } while (true);
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Writes a 16-byte record at the base stored at 0x037FEF38 plus R0 * 16, and one byte at
        /// index R0 in each of two byte tables. Inputs are R0 to R3 and six words the caller left
        /// on the stack, which sit at R13 + 24 to R13 + 44 after the push.
        /// </summary>
        public static void FUN_037FEEA8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FEEA8);
            uint lr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x037FEEC4))
                    goto L0_037FEEC4;
                if (Recomp.TakePendingResume(0x037FEEE2))
                    goto L1_037FEEE2;
                if (Recomp.TakePendingResume(0x037FEEE4))
                    goto L2_037FEEE4;
            }
            Scheduler.Cycles += 36;
            Recomp.NoteBlock(ctx, 0x037FEEA8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FEEA8);
            {
                // Pushes R3 to R7 and R14, 24 bytes, which moves the caller's stack words to R13 +
                // 24 onward.
                uint _ea = (uint)((int)ctx.R13 - 24);
                Memory.Write32(_ea, ctx.R3);
                Memory.Write32(_ea + 4, ctx.R4);
                Memory.Write32(_ea + 8, ctx.R5);
                Memory.Write32(_ea + 12, ctx.R6);
                Memory.Write32(_ea + 16, ctx.R7);
                Memory.Write32(_ea + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 6);
            }
            ctx.R13 = (uint)((int)ctx.R13 - 24);
            ctx.R7 = ctx.R2;
            // R5 starts as the sixth stack word; R7 and R6 keep the incoming R2 and R1 because
            // those registers are reused.
            ctx.R5 = Loads.Word(ctx.R13 + 44);
            ctx.R2 = Loads.Word(0x037FEF24);
            ctx.R6 = ctx.R1;
            Memory.Write8(ctx.R2 + ctx.R0, (byte)ctx.R5);
            ctx.R2 = Loads.Word(0x037FEF28);
            ctx.R1 = Loads.Word(ctx.R13 + 32);
            ctx.R2 = Loads.Word(ctx.R2);
            // The record offset is taken now because R0 is overwritten before the record is
            // written; for example, index 3 gives offset 48.
            ctx.R4 = ctx.R0 << 4;
            // Overwrites the saved-R3 slot with R3, still the incoming value, and the packing loop
            // reads it back from there.
            Memory.Write32(ctx.R13, ctx.R3);
            uint _cmp_a, _cmp_b, _cmp_r;
            _cmp_a = ctx.R2;
            _cmp_b = 0;
            _cmp_r = _cmp_a - _cmp_b;
            ctx.N = (int)_cmp_r < 0; ctx.V = (int)((_cmp_a ^ _cmp_b) & (_cmp_a ^ _cmp_r)) < 0;
            // This is a signed test against 0. When N != V, R2 is negative and R5 keeps the stack
            // word; otherwise R2 replaces it. For example, R2 = 5 gives R5 = 5, while R2 = -1
            // leaves R5 alone.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += 4;
            }
            else
            {
                Scheduler.Cycles += 2;
                ctx.R5 = ctx.R2;
            }
            L0_037FEEC4:
            Scheduler.Cycles += 18;
            ctx.R2 = Loads.Word(0x037FEF2C);
            // Stores the low byte of the third stack word, from R13 + 32, at index R0 of the table
            // addressed by the word at 0x037FEF2C.
            Memory.Write8(ctx.R2 + ctx.R0, (byte)ctx.R1);
            ctx.R2 = Loads.Word(0x037FEF30);
            ctx.R2 = Loads.Word(ctx.R2);
            _cmp_a = ctx.R2;
            _cmp_b = 0;
            _cmp_r = _cmp_a - _cmp_b;
            ctx.N = (int)_cmp_r < 0;
            ctx.Z = _cmp_r == 0;
            ctx.C = _cmp_a >= _cmp_b;
            ctx.V = (int)((_cmp_a ^ _cmp_b) & (_cmp_a ^ _cmp_r)) < 0;
            // Z or N != V means the loaded word is zero or negative, so the call is skipped and R1
            // stays the third stack word.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += 4;
                goto L2_037FEEE4;
            }
            Scheduler.Cycles += 14;
            ctx.R2 = 1u;
            // Builds a one-bit mask for the index from the low byte of R0; for example, R0 = 3
            // gives 8.
            ctx.R2 = Shifter.LSL(ctx.R2, ctx.R0 & 0xFF);
            ctx.R0 = Loads.Word(0x037FEF34);
            {
                uint _r = ctx.R0 & ctx.R2;
                ctx.Z = _r == 0;
            }
            // If bit R0 of the word at 0x037FEF34 is clear, the call is skipped too.
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto L2_037FEEE4;
            }
            Scheduler.Cycles += 8;
            // FUN_037FF1B4 gets R0 = the third stack word and R1 = R5, and its R0 result replaces
            // R1 after the call.
            ctx.R0 = ctx.R1;
            {
                uint _add_a = ctx.R5, _add_b = 0, _add_r = _add_a + _add_b;
                ctx.N = (int)_add_r < 0; ctx.Z = _add_r == 0; ctx.C = _add_r < _add_a; ctx.V = (int)((_add_a ^ _add_r) & (_add_b ^ _add_r)) < 0;
                ctx.R1 = _add_r;
            }
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FEEE3;
            Recomp.PushActiveCall(0x037FEEE2);
            Funcs.FUN_037FF1B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FEEE2)) return;
            L1_037FEEE2:
            Scheduler.Cycles += 2;
            ctx.R1 = ctx.R0;
            L2_037FEEE4:
            uint _target;
            do
            {
                Scheduler.Cycles += 78;
                // Packs the record's first word as R1 | fourth stack word << 8 | R5 << 16 | saved
                // R3 << 27 | incoming R2 << 29, and bits shifted past bit 31 are lost.
                ctx.R3 = ctx.R5 << 16;
                ctx.R5 = Loads.Word(ctx.R13);
                ctx.R0 = Loads.Word(ctx.R13 + 36);
                ctx.R2 = ctx.R7 << 29;
                ctx.R5 = ctx.R5 << 27;
                ctx.R2 = ctx.R2 | ctx.R5;
                ctx.R0 = ctx.R0 << 8;
                ctx.R2 = ctx.R2 | ctx.R3;
                ctx.R0 = ctx.R0 | ctx.R2;
                ctx.R1 = ctx.R1 | ctx.R0;
                // With R0 as the table base and R4 as the offset, the record gets the packed word
                // at +0, incoming R1 at +4, (base << 6) - fifth stack word as a halfword at +8,
                // the first stack word at +10 and the second at +12.
                ctx.R0 = Loads.Word(0x037FEF38);
                ctx.R2 = Loads.Word(ctx.R13 + 40);
                Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
                ctx.R1 = ctx.R0 << 6;
                ctx.R2 = ctx.R1 - ctx.R2;
                ctx.R1 = ctx.R0;
                ctx.R1 = ctx.R1 + 8u;
                Memory.Write16(ctx.R4 + ctx.R1, (ushort)ctx.R2);
                ctx.R1 = ctx.R0;
                ctx.R2 = Loads.Word(ctx.R13 + 24);
                ctx.R1 = ctx.R1 + 10u;
                Memory.Write16(ctx.R4 + ctx.R1, (ushort)ctx.R2);
                ctx.R1 = ctx.R0;
                ctx.R2 = Loads.Word(ctx.R13 + 28);
                ctx.R1 = ctx.R1 + 12u;
                Memory.Write32(ctx.R4 + ctx.R1, ctx.R2);
                {
                    uint _add_a = ctx.R0, _add_b = 4u, _add_r = _add_a + _add_b;
                    ctx.N = (int)_add_r < 0; ctx.Z = _add_r == 0; ctx.C = _add_r < _add_a; ctx.V = (int)((_add_a ^ _add_r) & (_add_b ^ _add_r)) < 0;
                    ctx.R0 = _add_r;
                }
                Memory.Write32(ctx.R4 + ctx.R0, ctx.R6);
                {
                    // Pops R3 to R7 from the five lower slots, then the R14 slot into R3 as the
                    // return target.
                    uint _base = ctx.R13;
                    uint _ea = _base;
                    ctx.R3 = Memory.Read32(_ea);
                    ctx.R4 = Memory.Read32(_ea + 4);
                    ctx.R5 = Memory.Read32(_ea + 8);
                    ctx.R6 = Memory.Read32(_ea + 12);
                    ctx.R7 = Memory.Read32(_ea + 16);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 5);
                    ctx.R13 = _base + 20;
                }
                {
                    uint _ea = ctx.R13;
                    ctx.R3 = Memory.Read32(_ea);
                    ctx.R13 += 4;
                }
                // As in FUN_037FEE78, a target of 0x037FEEC4 goes back to the byte-table store,
                // 0x037FEEE4 repeats the record write, and any other address from 0x037FEEAA to
                // 0x037FEF21 throws.
                _target = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                if ((_target & ~1u) == lr)
                {
                    break;
                }
                else if ((_target & ~1u) == 0x037FEEC4)
                {
                    goto L0_037FEEC4;
                }
                else if ((_target & ~1u) == 0x037FEEE4)
                {
                }
                else if ((_target & ~1u) - 0x037FEEAAu < 120u)
                {
                    throw Recomp.JumpError("FUN_037FEEA8", 0x037FEF20, _target);
                }
                else
                {
                    uint _lr = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _lr, lr);
                    break;
                }
            } while (true);
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_target & 1u) << 5, 0xFF);
        }
    }
}
