/*
 * Emulates a group of ARM7 Thumb routines against a shared RecompContext register file. Each block
 * charges Cycles, and pending scheduler events are serviced through HandleEvents once Cycles
 * reaches NextEvent. FUN_037FFE48 maps a code in R0 to a 16-bit value and in one case calls
 * FUN_037FFE84, a stub that jumps through a literal word. FUN_037FFE90 fills fields of a record at
 * R0, and FUN_037FFEB8 clears bit 0 across two tables. FUN_037FFEF8 and static_1_037FFF02 test
 * flag bits of a 36-byte table entry and either tail-jump to a handler or enter the
 * FUN_037FFF34/static_1_037FFF2C pair, which reduces a halfword in 0xF0 steps. Routines that end
 * in a return compare their jump target with the entry R14 (bit 0 cleared), jump to labels inside
 * themselves, or hand other targets to IndirectJump and TailJump.
 */
namespace RecompiledFuncs.ARM7;

using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Recomp;
using static NTRModern.ARM7.Memory;
using static NTRModern.ARM7.Scheduler;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Maps R2 (copied from R0) to a result in R0. A value of 127 gives the word stored at
        /// 0x037FFE80, and 126 gives 0xF &lt;&lt; 10 = 0x3C00. Any value signed-less-than 50 gives
        /// 2*R0+1 cut to its low 16 bits, so 10 gives 21. Anything else calls FUN_037FFE84 with R0
        /// = 0x1E00 and R1 = 126 - R2, then keeps the low 16 bits of R0. R3 and R14 are saved in an
        /// 8-byte stack frame first.
        /// </summary>
        public static void FUN_037FFE48(RecompContext ctx)
        {
            // The entry value is 0x037FFE48 written in decimal, and the PR_ labels use the same
            // decimal form for points inside the routine.
            NoteEntry(58719816);
            // Return address with bit 0 cleared; a later jump target equal to it is treated as the
            // normal return to the caller.
            uint top_39bit = ctx.R14 & ~1U;
            // When the scheduler is resuming mid-routine, TakePendingResume selects the saved
            // point and control jumps straight to that label. This skips the prologue, so the
            // frame pushed earlier is used as it stands.
            if (HasPendingResume)
            {
                if (TakePendingResume(58719828))
                    goto PR_58719828;
                if (TakePendingResume(58719838))
                    goto PR_58719838;
                if (TakePendingResume(58719848))
                    goto PR_58719848;
                if (TakePendingResume(58719860))
                    goto PR_58719860;
                if (TakePendingResume(58719864))
                    goto PR_58719864;
            }
            Cycles += 8;
            NoteBlock(ctx, 58719816);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 58719816);
            // Pushes R3 then R14 on a full-descending stack, with R3 at SP-8 and R14 at SP-4. SP
            // is lowered only after both writes, and SequentialSaving credits back cycles for the
            // two consecutive stores.
            uint rd = ctx.R13;
            uint ea = rd - 8;
            Write32(ea, ctx.R3);
            Write32(ea + 4, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(ea, 2);
            ctx.R13 = rd - 8;
            ctx.R2 = ctx.R0;
            {
                // Compares R2 with 127; only Z picks the branch, and the other flags mirror an ARM
                // compare.
                uint a = ctx.R2;
                uint b = 127;
                uint rs = a - b;
                ctx.N = (int)rs < 0;
                ctx.Z = rs == 0;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ rs)) < 0;
            }
            if (!ctx.Z)
            {
                Cycles += 4;
            }
            else
            {
                Cycles += 6;
                // For R0 = 127 this path goes straight to the epilogue, so the literal word is
                // returned without the 16-bit trim.
                ctx.R0 = Word(0x037FFE80);
                Cycles += 4;
                goto PR_58719864;
            }
        PR_58719828:;
            Cycles += 4;
            {
                // Compares R2 with 126, reached only when R2 is not 127 or on resume.
                uint a = ctx.R2;
                uint b = 126;
                uint rs = a - b;
                ctx.Z = rs == 0;
                ctx.V = (int)((a ^ b) & (a ^ rs)) < 0;
            }
            if (!ctx.Z)
            {
                Cycles += 4;
            }
            else
            {
                Cycles += 6;
                // 0xF << 10 = 0x3C00, which is returned untrimmed. C takes bit 22 of the pre-shift
                // value, the bit shifted out last.
                ctx.R0 = 0xf;
                {
                    uint rs = ctx.R0 << 10;
                    ctx.N = (int)rs < 0;
                    ctx.Z = rs == 0;
                    ctx.C = (ctx.R0 & 0x00400000) != 0;
                    ctx.R0 = rs;
                }
                Cycles += 4;
                goto PR_58719864;
            }
        PR_58719838:;
            Cycles += 4;
            {
                uint a = ctx.R2;
                uint b = 50;
                uint rs = a - b;
                ctx.N = (int)rs < 0;
                ctx.V = (int)((a ^ b) & (a ^ rs)) < 0;
            }
            // N == V after R2 - 50 means R2 >= 50 as signed, so negative codes also take the
            // 2*R2+1 branch. For example, -1 gives 0xFFFFFFFF, later trimmed to 0xFFFF.
            if (ctx.N == ctx.V)
            {
                Cycles += 4;
            }
            else
            {
                Cycles += 6;
                {
                    uint a = ctx.R2 << 1;
                    uint b = 1;
                    uint rs = a + b;
                    ctx.V = (int)((a ^ rs) & (b ^ rs)) < 0;
                    ctx.R0 = rs;
                }
                Cycles += 4;
                goto PR_58719860;
            }
        PR_58719848:;
            // Reached for R2 >= 50 other than 126 and 127: R0 = 0x1E << 8 = 0x1E00 and R1 = 126 -
            // R2 with full compare flags. For example, R2 = 60 gives R1 = 66.
            Cycles += 12;
            ctx.R0 = 0x1e;
            ctx.R1 = 126;
        {
            uint rs = ctx.R0 << 8;
            ctx.R0 = rs;
        }
            {
                uint a = ctx.R1;
                uint b = ctx.R2;
                uint rs = a - b;
                ctx.N = (int)rs < 0;
                ctx.Z = rs == 0;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ rs)) < 0;
                ctx.R1 = rs;
            }
            Cycles += 4;
            // Links R14 to the point after the call with bit 0 set, so the callee's return carries
            // Thumb state. PushActiveCall and PopActiveCall bracket the call for the scheduler.
            ctx.R14 = 58719861;
    PushActiveCall(58719860);
            Funcs.FUN_037FFE84(ctx);
    PopActiveCall();
            // If the callee left the scheduler unwinding and this point cannot be resumed, the
            // routine returns at once without running its epilogue.
            if (IsUnwinding && !TryResumeAt(58719860))
                return;
        PR_58719860:;
            Cycles += 4;
        {
            // Zero-extends R0 to its low 16 bits, so 0x12345 becomes 0x2345.
            ctx.R0 = ctx.R0 << 16;
            uint rs = ctx.R0 >> 16;
            ctx.N = (int)rs < 0;
            ctx.Z = rs == 0;
            ctx.C = (ctx.R0 & 0x00008000) != 0;
            ctx.R0 = rs;
        }
        PR_58719864:;
            uint tgt;
            uint mask;
            do
            {
                Cycles += 10;
                // Epilogue: the first read restores R3 from the frame, and the second overwrites
                // R3 with the saved R14, which becomes the jump target. SP rises by 8 in all.
                uint rd2 = ctx.R13; uint ea2 = rd2;
                ctx.R3 = Read32(ea2);
                ctx.R13 = rd2 + 4;
                uint rd3 = ctx.R13; uint ea3 = rd3;
                ctx.R3 = Read32(ea3);
                ctx.R13 = rd3 + 4;
                tgt = ctx.R3;
                Cycles += CPUTiming.JumpCycles(tgt, (tgt & 1) != 0);
                // A target equal to the entry R14 ends the routine. A target at a resume point
                // jumps there, and a target equal to the epilogue address repeats the pop.
                if ((tgt & ~1U) == top_39bit)
                    goto done;
                mask = tgt & ~1U;
                if (mask == 58719828) goto PR_58719828;
                if (mask == 58719838) goto PR_58719838;
                if (mask == 58719848) goto PR_58719848;
                if (mask == 58719860) goto PR_58719860;
            } while (mask == 58719864);
            // Other targets in 58719818..58719869 raise JumpError; the unsigned subtraction wraps
            // for values below the start, so one compare covers the range. Targets outside it run
            // through IndirectJump, and TailJump is then given the saved R14 and the entry return
            // address.
            if ((tgt & ~1U) - 58719818 < 52)
                throw JumpError("FUN_037FFE48", 0x037FFE7C, tgt);
            uint lr_ind = ctx.R14;
            IndirectJump(ctx, tgt);
            TailJump(ctx, lr_ind, top_39bit);
        done:;
            // On a normal return, copies bit 0 of the return address into CPSR bit 5, the Thumb
            // state bit.
            ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((tgt & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Jump stub: loads the word at 0x037FFE8C and branches to it without touching R0-R3, so
        /// the arguments set by FUN_037FFE48 reach the target through ctx.
        /// </summary>
        public static void FUN_037FFE84(RecompContext ctx)
        {
            NoteEntry(58719876);
            uint top_39bit = ctx.R14 & ~1U;
            // A pending resume at 58719880 skips the entry block, including its event check.
            if (!(HasPendingResume && TakePendingResume(58719880)))
            {
                Cycles += 2;
                NoteBlock(ctx, 58719876);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 58719876);
                Cycles += 4;
            }
        block_037FFE88:;
            Cycles += 4;
            uint rl = Word(0x037FFE8C);
            Cycles += CPUTiming.JumpCycles(rl, false);
            // A literal equal to the return address returns at once, and one equal to 58719880
            // loops back to the load. Any other value in 58719878..58719883 raises JumpError.
            if ((rl & ~1U) == top_39bit)
                goto done;
            if ((rl & ~1U) == 58719880)
                goto block_037FFE88;
            if ((rl & ~1U) - 58719878 < 6)
                throw JumpError("FUN_037FFE84", 0x037FFE88, rl);
            uint lr_ind = ctx.R14;
            IndirectJump(ctx, rl);
            TailJump(ctx, lr_ind, top_39bit);
        done:;
            // Takes CPSR bit 5 from bit 0 of R14, the address the stub returns to.
            ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Initialises a record at R0. R1 goes to offset 52 and the word at 0x037FFEB4 to offset
        /// 16; byte 2 and halfwords 46 and 48 are zeroed. Byte 3 ends with bits 0 and 1 set and its
        /// other bits kept, so 0x80 becomes 0x83. There is no stack frame, the routine returns
        /// through R14, and R1 and R2 are clobbered.
        /// </summary>
        public static void FUN_037FFE90(RecompContext ctx)
        {
            NoteEntry(58719888);
            uint top_39bit = ctx.R14 & ~1U;
            Cycles += 42;
            NoteBlock(ctx, 58719888);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 58719888);
            ctx.R2 = Word(0x037FFEB4);
            Write32(ctx.R0 + 52, ctx.R1);
            Write32(ctx.R0 + 16, ctx.R2);
            ctx.R2 = 0;
            Write8(ctx.R0 + 2, (byte)ctx.R2);
            Write16(ctx.R0 + 48, (ushort)ctx.R2);
            Write16(ctx.R0 + 46, (ushort)ctx.R2);
            ctx.R2 = Read8(ctx.R0 + 3);
            ctx.R1 = 2;
            ctx.R1 = ctx.R1 | ctx.R2;
            Write8(ctx.R0 + 3, (byte)ctx.R1);
            // Byte 3 is read back because each step is a one-byte read-modify-write; clearing bit
            // 0 and then setting it leaves bit 0 set whatever it held.
            ctx.R2 = Read8(ctx.R0 + 3);
            ctx.R1 = 1;
            ctx.R2 = ctx.R2 & ~ctx.R1;
            ctx.R1 = 1;
        {
            uint rs = ctx.R1 | ctx.R2;
            ctx.N = (int)rs < 0;
            ctx.Z = rs == 0;
            ctx.R1 = rs;
        }
            Write8(ctx.R0 + 3, (byte)ctx.R1);
            // Returns via R14; a target inside the routine's own range 58719890..58719923 raises
            // JumpError.
            uint tgt = ctx.R14;
            Cycles += CPUTiming.JumpCycles(tgt, (tgt & 1) != 0);
            if ((tgt & ~1U) == top_39bit)
                goto done;
            if ((tgt & ~1U) - 58719890 < 34)
                throw JumpError("FUN_037FFE90", 0x037FFEB2, tgt);
            uint lr_ind = ctx.R14;
            IndirectJump(ctx, tgt);
            TailJump(ctx, lr_ind, top_39bit);
        done:;
            ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Clears bit 0 in two tables. The first holds 16 entries of 36 bytes at the address stored
        /// at 0x037FFEF0, and each entry also gets its index in byte 1. The second holds 32 entries
        /// of 64 bytes at the address stored at 0x037FFEF4. R4-R6 and R14 are saved and R4-R6
        /// restored, while R0-R3 are clobbered.
        /// </summary>
        public static void FUN_037FFEB8(RecompContext ctx)
        {
            NoteEntry(58719928);
            uint top_39bit = ctx.R14 & ~1U;
            if (HasPendingResume)
            {
                if (TakePendingResume(58719938))
                    goto PR_58719938;
                if (TakePendingResume(58719964))
                    goto PR_58719964;
            }
            Cycles += 12;
            NoteBlock(ctx, 58719928);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 58719928);
            uint rd = ctx.R13;
            uint ea = rd - 16;
            Write32(ea, ctx.R4);
            Write32(ea + 4, ctx.R5);
            Write32(ea + 8, ctx.R6);
            Write32(ea + 12, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(ea, 4);
            ctx.R13 = rd - 16;
            ctx.R4 = Word(0x037FFEF0);
            ctx.R6 = 0;
            ctx.R0 = 36;
            ctx.R1 = 1;
        // Loop over R6 = 0..15: the entry offset is R6*36, so entry 2 sits at +72. The first byte
        // loses bit 0 and byte 1 receives the index; the multiply cost is charged from R3.
        PR_58719938:;
            Cycles += 22;
            NoteBlock(ctx, 58719938);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 58719938);
            ctx.R3 = ctx.R6;
            Cycles += CPUTiming.Multiply(ctx.R3);
        {
            uint rs = ctx.R0 * ctx.R3;
            ctx.R3 = rs;
        }
            ctx.R2 = Read8(ctx.R4 + ctx.R3);
            ctx.R5 = ctx.R4 + ctx.R3;
            ctx.R2 = ctx.R2 & ~ctx.R1;
            Write8(ctx.R4 + ctx.R3, (byte)ctx.R2);
            Write8(ctx.R5 + 1, (byte)ctx.R6);
            ctx.R6 = ctx.R6 + 1;
            {
                uint a = ctx.R6;
                uint b = 16;
                uint rs = a - b;
                ctx.N = (int)rs < 0;
                ctx.V = (int)((a ^ b) & (a ^ rs)) < 0;
            }
            // N != V after R6 - 16 is a signed less-than, so the loop runs while R6 < 16, 16
            // passes in all.
            if (ctx.N != ctx.V)
            {
                Cycles += 4;
                goto PR_58719938;
            }
            Cycles += 8;
            ctx.R3 = Word(0x037FFEF4);
            ctx.R4 = 0;
            ctx.R0 = 1;
        // Loop over R4 = 0..31 with stride 64 via R4 << 6, so entry 3 sits at +192. Bit 0 of each
        // entry's first byte is cleared, and the loop ends when R4 reaches 32.
        PR_58719964:;
            Cycles += 16;
            NoteBlock(ctx, 58719964);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 58719964);
            ctx.R2 = ctx.R4 << 6;
            ctx.R1 = Read8(ctx.R3 + ctx.R2);
            ctx.R4 = ctx.R4 + 1;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Write8(ctx.R3 + ctx.R2, (byte)ctx.R1);
            {
                uint a = ctx.R4;
                uint b = 32;
                uint rs = a - b;
                ctx.N = (int)rs < 0;
                ctx.Z = rs == 0;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ rs)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Cycles += 4;
                goto PR_58719964;
            }
            // Restores R4-R6 from the frame, then reads the saved R14 into R3 as the return
            // target; SP goes back up by 16.
            Cycles += 10;
            uint rd2 = ctx.R13; uint ea2 = rd2;
            ctx.R4 = Read32(ea2);
            ctx.R5 = Read32(ea2 + 4);
            ctx.R6 = Read32(ea2 + 8);
            Cycles -= CPUTiming.SequentialSaving(ea2, 3);
            ctx.R13 = rd2 + 12;
            uint rd3 = ctx.R13; uint ea3 = rd3;
            ctx.R3 = Read32(ea3);
            ctx.R13 = rd3 + 4;
            uint tgt = ctx.R3;
            Cycles += CPUTiming.JumpCycles(tgt, (tgt & 1) != 0);
            if ((tgt & ~1U) == top_39bit)
                goto done;
            // A target at either loop head re-enters that loop; other targets inside
            // 58719930..58719983 raise JumpError.
            uint mask = tgt & ~1U;
            if (mask == 58719938) goto PR_58719938;
            if (mask == 58719964) goto PR_58719964;
            if ((tgt & ~1U) - 58719930 < 54)
                throw JumpError("FUN_037FFEB8", 0x037FFEEE, tgt);
            uint lr_ind = ctx.R14;
            IndirectJump(ctx, tgt);
            TailJump(ctx, lr_ind, top_39bit);
        done:;
            ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Pushes R1-R7 and R14 (32 bytes), then stores the incoming R0 at [SP] and 0 at [SP+4].
        /// With R6 = 0 it takes entry 0 of the 36-byte table at the address stored at 0x037FFFC8,
        /// keeps the entry address in R4 and tests its flag byte. Bit 0 clear goes to
        /// static_1_037FFFAE and bit 1 clear to static_1_037FFF9C. A zero saved R0 or a set bit 2
        /// goes to static_1_037FFF7E. Otherwise R1 = entry + 28 and R7 = 0 before FUN_037FFF34.
        /// </summary>
        public static void FUN_037FFEF8(RecompContext ctx)
        {
            NoteEntry(58719992);
            uint top_39bit = ctx.R14 & ~1U;
            Cycles += 30;
            NoteBlock(ctx, 58719992);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 58719992);
            uint rd = ctx.R13;
            uint ea = rd - 32;
            Write32(ea, ctx.R1);
            Write32(ea + 4, ctx.R2);
            Write32(ea + 8, ctx.R3);
            Write32(ea + 12, ctx.R4);
            Write32(ea + 16, ctx.R5);
            Write32(ea + 20, ctx.R6);
            Write32(ea + 24, ctx.R7);
            Write32(ea + 28, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(ea, 8);
            ctx.R13 = rd - 32;
            Write32(ctx.R13, ctx.R0);
            ctx.R0 = 0;
            Write32(ctx.R13 + 4, ctx.R0);
            ctx.R6 = 0;
            ctx.R0 = 36;
            ctx.R1 = Word(0x037FFFC8);
            Cycles += CPUTiming.Multiply(ctx.R0);
        {
            uint rs = ctx.R6 * ctx.R0;
            ctx.R0 = rs;
        }
        {
            uint a = ctx.R1;
            uint b = ctx.R0;
            uint rs = a + b;
            ctx.V = (int)((a ^ rs) & (b ^ rs)) < 0;
            ctx.R4 = rs;
        }
            ctx.R1 = Read8(ctx.R1 + ctx.R0);
        {
            // Shifting left 31 then right 31 isolates bit 0 of the flag byte, and Z is set when it
            // is clear. A flag byte of 0x03 passes both of the first two tests.
            ctx.R0 = ctx.R1 << 31;
            uint rs = ctx.R0 >> 31;
            ctx.N = (int)rs < 0;
            ctx.Z = rs == 0;
            ctx.C = (ctx.R0 & 0x40000000) != 0;
            ctx.R0 = rs;
        }
            // Each exit calls its handler, then passes TailJump the R14 read before the call and
            // the entry return address. This routine does not pop its own frame on any exit.
            if (ctx.Z)
            {
                Cycles += 4;
                {
                    uint tgt = ctx.R14;
                    Funcs.static_1_037FFFAE(ctx);
                    TailJump(ctx, tgt, top_39bit);
                }
                return;
            }
            Cycles += 6;
        {
            ctx.R0 = ctx.R1 << 30;
            uint rs = ctx.R0 >> 31;
            ctx.N = (int)rs < 0;
            ctx.Z = rs == 0;
            ctx.C = (ctx.R0 & 0x40000000) != 0;
            ctx.R0 = rs;
        }
            if (ctx.Z)
            {
                Cycles += 4;
                {
                    uint tgt = ctx.R14;
                    Funcs.static_1_037FFF9C(ctx);
                    TailJump(ctx, tgt, top_39bit);
                }
                return;
            }
            Cycles += 8;
            // Reads back the R0 that the prologue saved at [SP].
            ctx.R0 = Word(ctx.R13);
            {
                uint a = ctx.R0;
                uint b = 0;
                uint rs = a - b;
                ctx.N = (int)rs < 0;
                ctx.Z = rs == 0;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ rs)) < 0;
            }
            if (ctx.Z)
            {
                Cycles += 4;
                {
                    uint tgt = ctx.R14;
                    Funcs.static_1_037FFF7E(ctx);
                    TailJump(ctx, tgt, top_39bit);
                }
                return;
            }
            Cycles += 6;
        {
            // Bit 2 of the flag byte; unlike the earlier tests, a set bit is what branches.
            ctx.R0 = ctx.R1 << 29;
            uint rs = ctx.R0 >> 31;
            ctx.N = (int)rs < 0;
            ctx.Z = rs == 0;
            ctx.C = (ctx.R0 & 0x40000000) != 0;
            ctx.R0 = rs;
        }
            if (!ctx.Z)
            {
                Cycles += 4;
                {
                    uint tgt = ctx.R14;
                    Funcs.static_1_037FFF7E(ctx);
                    TailJump(ctx, tgt, top_39bit);
                }
                return;
            }
            Cycles += 8;
            // R1 points 28 bytes into the entry, the same halfword FUN_037FFF34 reads through R4 +
            // 28. R7 starts the count of 0xF0 steps.
            ctx.R1 = ctx.R4;
            ctx.R7 = 0;
        {
            uint a = ctx.R1;
            uint b = 28;
            uint rs = a + b;
            ctx.N = (int)rs < 0;
            ctx.Z = rs == 0;
            ctx.C = rs < a;
            ctx.V = (int)((a ^ rs) & (b ^ rs)) < 0;
            ctx.R1 = rs;
        }
            Cycles += 4;
            {
                uint tgt = ctx.R14;
                Funcs.FUN_037FFF34(ctx);
                TailJump(ctx, tgt, top_39bit);
            }
        }

        /// <summary>
        /// Same entry test as FUN_037FFEF8 without the prologue. It uses R6 as given to pick entry
        /// R6 of the table, so R6 = 3 gives offset 108. It reads [SP] as the saved R0 in the layout
        /// FUN_037FFEF8 sets up.
        /// </summary>
        public static void static_1_037FFF02(RecompContext ctx)
        {
            NoteEntry(58720002);
            uint top_39bit = ctx.R14 & ~1U;
            Cycles += 20;
            NoteBlock(ctx, 58720002);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 58720002);
            ctx.R0 = 36;
            ctx.R1 = Word(0x037FFFC8);
            Cycles += CPUTiming.Multiply(ctx.R0);
        {
            uint rs = ctx.R6 * ctx.R0;
            ctx.R0 = rs;
        }
        {
            uint a = ctx.R1;
            uint b = ctx.R0;
            uint rs = a + b;
            ctx.V = (int)((a ^ rs) & (b ^ rs)) < 0;
            ctx.R4 = rs;
        }
            ctx.R1 = Read8(ctx.R1 + ctx.R0);
        {
            ctx.R0 = ctx.R1 << 31;
            uint rs = ctx.R0 >> 31;
            ctx.N = (int)rs < 0;
            ctx.Z = rs == 0;
            ctx.C = (ctx.R0 & 0x40000000) != 0;
            ctx.R0 = rs;
        }
            if (ctx.Z)
            {
                Cycles += 4;
                {
                    uint tgt = ctx.R14;
                    Funcs.static_1_037FFFAE(ctx);
                    TailJump(ctx, tgt, top_39bit);
                }
                return;
            }
            Cycles += 6;
        {
            ctx.R0 = ctx.R1 << 30;
            uint rs = ctx.R0 >> 31;
            ctx.N = (int)rs < 0;
            ctx.Z = rs == 0;
            ctx.C = (ctx.R0 & 0x40000000) != 0;
            ctx.R0 = rs;
        }
            if (ctx.Z)
            {
                Cycles += 4;
                {
                    uint tgt = ctx.R14;
                    Funcs.static_1_037FFF9C(ctx);
                    TailJump(ctx, tgt, top_39bit);
                }
                return;
            }
            Cycles += 8;
            ctx.R0 = Word(ctx.R13);
            {
                uint a = ctx.R0;
                uint b = 0;
                uint rs = a - b;
                ctx.N = (int)rs < 0;
                ctx.Z = rs == 0;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ rs)) < 0;
            }
            if (ctx.Z)
            {
                Cycles += 4;
                {
                    uint tgt = ctx.R14;
                    Funcs.static_1_037FFF7E(ctx);
                    TailJump(ctx, tgt, top_39bit);
                }
                return;
            }
            Cycles += 6;
        {
            ctx.R0 = ctx.R1 << 29;
            uint rs = ctx.R0 >> 31;
            ctx.N = (int)rs < 0;
            ctx.Z = rs == 0;
            ctx.C = (ctx.R0 & 0x40000000) != 0;
            ctx.R0 = rs;
        }
            if (!ctx.Z)
            {
                Cycles += 4;
                {
                    uint tgt = ctx.R14;
                    Funcs.static_1_037FFF7E(ctx);
                    TailJump(ctx, tgt, top_39bit);
                }
                return;
            }
            Cycles += 8;
            ctx.R1 = ctx.R4;
            ctx.R7 = 0;
        {
            uint a = ctx.R1;
            uint b = 28;
            uint rs = a + b;
            ctx.N = (int)rs < 0;
            ctx.Z = rs == 0;
            ctx.C = rs < a;
            ctx.V = (int)((a ^ rs) & (b ^ rs)) < 0;
            ctx.R1 = rs;
        }
            Cycles += 4;
            {
                uint tgt = ctx.R14;
                Funcs.FUN_037FFF34(ctx);
                TailJump(ctx, tgt, top_39bit);
            }
        }

        /// <summary>
        /// One reduction step: subtracts 0xF0 from the halfword at R1, stores the result and adds 1
        /// to R7. It then re-checks through a plain call to FUN_037FFF34, so each step nests one
        /// call deeper.
        /// </summary>
        public static void static_1_037FFF2C(RecompContext ctx)
        {
            NoteEntry(58720044);
            Cycles += 10;
            NoteBlock(ctx, 58720044);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 58720044);
            ctx.R0 = Halfword(ctx.R1);
            ctx.R7 = ctx.R7 + 1;
            {
                uint a = ctx.R0;
                uint b = 0xf0;
                // The subtraction leaves compare flags in ctx, but only R0 is used next; the
                // halfword store keeps its low 16 bits.
                uint rs = a - b;
                ctx.N = (int)rs < 0;
                ctx.Z = rs == 0;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ rs)) < 0;
                ctx.R0 = rs;
            }
            Write16(ctx.R1, (ushort)ctx.R0);
            Funcs.FUN_037FFF34(ctx);
        }

        /// <summary>
        /// Reads the halfword at R4 + 28 and, while it is at least 0xF0 unsigned (C set), hands off
        /// to static_1_037FFF2C. With R1 = R4 + 28 as FUN_037FFEF8 sets it, a start of 500 takes
        /// two steps and leaves 20 with R7 = 2. Once the value is below 0xF0, R5 is set to 0 and
        /// control continues in FUN_037FFF54.
        /// </summary>
        public static void FUN_037FFF34(RecompContext ctx)
        {
            NoteEntry(58720052);
            uint top_39bit = ctx.R14 & ~1U;
            Cycles += 8;
            NoteBlock(ctx, 58720052);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 58720052);
            ctx.R0 = Halfword(ctx.R4 + 28);
            {
                uint a = ctx.R0;
                uint b = 0xf0;
                uint rs = a - b;
                ctx.N = (int)rs < 0;
                ctx.Z = rs == 0;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ rs)) < 0;
            }
            if (ctx.C)
            {
                Cycles += 4;
                {
                    uint tgt = ctx.R14;
                    Funcs.static_1_037FFF2C(ctx);
                    TailJump(ctx, tgt, top_39bit);
                }
                return;
            }
            Cycles += 4;
            // Sets flags as a move of 0 into R5 would: N clear and Z set, while C and V keep what
            // the compare set.
            ctx.N = (int)0 < 0;
            ctx.Z = 0 == 0;
            ctx.R5 = 0;
            Cycles += 4;
            {
                uint tgt = ctx.R14;
                Funcs.FUN_037FFF54(ctx);
                TailJump(ctx, tgt, top_39bit);
            }
        }
    }
}
