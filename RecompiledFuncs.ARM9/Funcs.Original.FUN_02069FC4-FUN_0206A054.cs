/*
 * Reads the 16-bit value at offset 2 of 0x0219e16c and returns it in R0, filling it first only
 * when it is zero. To fill it, FUN_02069FC4 passes a 160-byte stack area to FUN_0202E01C,
 * FUN_0202DD10 and FUN_0202E040. It then scans the text whose pointer FUN_0202DD10 returned for
 * the byte sequence at 0x021005a8, and folds the decimal digits that follow a match into the
 * halfword before handing the text pointer to FUN_02026CE8. Each emulated instruction adds its
 * cost to Scheduler.Cycles, and each call is bracketed by PushActiveCall/PopActiveCall so an
 * unwinding scheduler can later resume at the labels in the pending-resume table. FUN_0206A054 is
 * a two-instruction stub that jumps in Thumb state to 0x020cce78.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Address range: 0x02069fc4 - 0x0206a054. Subroutine, size 0x90.
        /// </summary>
        /// <param name="ctx">Recompiler context.</param>
        public static void FUN_02069FC4(LibRecomp.RecompContext ctx)
        {
            /* push {r3, r4, r5, r6, r7, lr} */
            Recomp.NoteEntry(0x02069fc4u);
            // Guest return address with the Thumb bit cleared; the pop at the end compares the
            // popped PC against it to decide whether this is an ordinary return.
            uint return_address = ctx.R14 & ~1u;
            /* block_02069fc4 */
            if (Recomp.HasPendingResume)
            {
                // When the scheduler unwound through a callee or a block, execution restarts at
                // the matching label instead of re-running the prologue; each address is the
                // return point of a bl or a branch target inside the loops.
                if (Recomp.TakePendingResume(0x02069fdeu)) goto block_02069fde;
                if (Recomp.TakePendingResume(0x02069fe6u)) goto block_02069fe6;
                if (Recomp.TakePendingResume(0x02069feeu)) goto block_02069fee;
                if (Recomp.TakePendingResume(0x02069ffau)) goto block_02069ffa;
                if (Recomp.TakePendingResume(0x0206a002u)) goto block_0206a002;
                if (Recomp.TakePendingResume(0x0206a004u)) goto block_0206a004;
                if (Recomp.TakePendingResume(0x0206a006u)) goto block_0206a006;
                if (Recomp.TakePendingResume(0x0206a012u)) goto block_0206a012;
                if (Recomp.TakePendingResume(0x0206a01eu)) goto block_0206a01e;
                if (Recomp.TakePendingResume(0x0206a02cu)) goto block_0206a02c;
                if (Recomp.TakePendingResume(0x0206a03au)) goto block_0206a03a;
                if (Recomp.TakePendingResume(0x0206a040u)) goto block_0206a040;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988544u, 6, true);
            Recomp.NoteBlock(ctx, 0x02069fc4u);
            // Once the accumulated cycle count reaches the next scheduled event, pending events
            // run before this block's instructions execute.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02069fc4u);
            /* push {r3, r4, r5, r6, r7, lr} */
            uint r13_2069FC4 = ctx.R13;
            // The push stores r3-r7 and lr at ascending addresses in the 24 bytes below SP; SP is
            // lowered only after all six writes, and the later sub reserves 160 more bytes.
            uint address_2069FC4 = r13_2069FC4 - 24;
            {
                Memory.Write32(address_2069FC4 + 0, @ctx.R3);
                Memory.Write32(address_2069FC4 + 4, @ctx.R4);
                Memory.Write32(address_2069FC4 + 8, @ctx.R5);
                Memory.Write32(address_2069FC4 + 12, @ctx.R6);
                Memory.Write32(address_2069FC4 + 16, @ctx.R7);
                Memory.Write32(address_2069FC4 + 20, @ctx.R14);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address_2069FC4, 6, true);
            }
            ctx.R13 = r13_2069FC4 - 24;
            /* sub sp, sp, #0xa0 */
            ctx.R13 = ctx.R13 - 160;
            /* ldr r0, [pc, #0x7c] */
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33988680U);
            // The PC-relative ldr is resolved to the literal 0x0219e16c at recompile time, so only
            // its read cost is charged here.
            ctx.R0 = 0x0219e16c;
            /* ldrh r0, [r0, #2] */
            ctx.R0 = Loads.Halfword(ctx.R0 + 2);
            /* cmp r0, #0 */
            {
                // Emulates cmp r0,#0; all four flags are computed, but only Z is consumed by the
                // bne below.
                uint factor = ctx.R0;
                uint constant = 0;
                uint result = factor - constant;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = factor >= constant;
                ctx.V = (int)((factor ^ constant) & (factor ^ result)) < 0;
            }
            /* bne 0x0206a040 */
            if (!ctx.Z)
            {
                // Nonzero halfword: skip the parse entirely and go straight to reloading and
                // returning it.
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33988672U, true);
                goto block_0206a040;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988544, 7, true);
            /* mov r5, sp */
            ctx.R5 = ctx.R13;
            /* ldr r1, [pc, #0x78] */
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33988684U);
            // R5 keeps the base of the 160-byte stack area, which becomes R0 for the three calls
            // that follow; R1 and R2 carry 0x0210059c and 0 into FUN_0202E01C.
            ctx.R1 = 0x0210059c;
            /* adds r0, r5, #0 */
            {
                uint a = ctx.R5;
                uint b = 0;
                uint result = a + b;
                ctx.C = result < a;
                ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
                ctx.R0 = result;
            }
            /* mov r4, #0 */
            ctx.R4 = 0;
            /* movs r2, #0 */
            {
                uint result = 0;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R2 = result;
            }
            /* bl 0x0202e01c */
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33742876, true);
            // The link register gets the Thumb return address (bit 0 set) the callee will see, and
            // the call site is recorded so an unwind can find it.
            ctx.R14 = 0x02069fdfu;
            Recomp.PushActiveCall(0x02069fdeu);
            Funcs.FUN_0202E01C(ctx);
            Recomp.PopActiveCall();
            // If a callee started unwinding, this frame returns as well unless the scheduler asks
            // to resume exactly here, in which case control falls into the next label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069fdeu)) return;
            block_02069fde:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988544U, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33988576U, 3, true);
            /* mov r0, r5 */
            ctx.R0 = ctx.R5;
            /* subs r1, r4, #1 */
            {
                // R4 was set to 0 above, so R1 becomes 0 - 1 = 0xFFFFFFFF for FUN_0202DD10, with C
                // clear and N set.
                uint factor = ctx.R4;
                uint constant = 1;
                uint result = factor - constant;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = factor >= constant;
                ctx.V = (int)((factor ^ constant) & (factor ^ result)) < 0;
                ctx.R1 = result;
            }
            /* bl 0x0202dd10 */
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33742096, true);
            ctx.R14 = 0x02069fe7u;
            Recomp.PushActiveCall(0x02069fe6u);
            // R0 still points to the stack area; the value returned in R0 is moved to R4 and
            // becomes both the start of the scanned text and the argument to FUN_02026CE8.
            Funcs.FUN_0202DD10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069fe6u)) return;
            block_02069fe6:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988576U, 4, true);
            /* mov r4, r0 */
            ctx.R4 = ctx.R0;
            /* adds r0, r5, #0 */
            {
                uint a = ctx.R5;
                uint b = 0;
                uint result = a + b;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < a;
                ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
                ctx.R0 = result;
            }
            /* bl 0x0202e040 */
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33742912, true);
            ctx.R14 = 0x02069fefu;
            Recomp.PushActiveCall(0x02069feeu);
            // The value FUN_0202E040 returns in R0 is not used; R0 is overwritten with 0 right
            // after.
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069feeu)) return;
            block_02069fee:
            /* ldr r7, [pc, #0x60] */
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988576U, 6, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33988688U);
            // R7 holds the fixed pattern start 0x021005a8 so a mismatch can rewind R2 to it; R5
            // walks the text from R4, R2 walks the pattern, and R0 and R1 stay zero as offsets for
            // the byte loads.
            ctx.R7 = 0x021005a8;
            /* adds r5, r4, #0 */
            ctx.R5 = ctx.R4;
            /* adds r2, r7, #0 */
            ctx.R2 = ctx.R7;
            /* movs r0, #0 */
            ctx.R0 = 0;
            /* movs r1, #0 */
            ctx.R1 = 0;
            /* b 0x0206a006 */
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33988614U, true);
            // Enters the compare loop at its test, so an empty pattern counts as matched before
            // any text byte is read.
            goto block_0206a006;
            block_02069ffa:
            /* cmp r6, r3 */
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988576U, 2, true);
            Recomp.NoteBlock(ctx, 0x02069ffau);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02069ffau);
            {
                // Only Z feeds the bne; equal bytes advance the pattern pointer, unequal ones
                // rewind it to the start held in R7.
                ctx.Z = ctx.R6 == ctx.R3;
            }
            /* bne 0x0206a002 */
            if (!ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33988610U, true);
                goto block_0206a002;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988576U, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33988608U, 1, true);
            /* add r2, r2, #1 */
            ctx.R2 = ctx.R2 + 1;
            /* b 0x0206a004 */
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33988612U, true);
            goto block_0206a004;
            block_0206a002:
            /* add r2, r7, #0 */
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988608U, 1, true);
            // Mismatch: the pattern restarts from its first byte.
            ctx.R2 = ctx.R7;
            block_0206a004:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988608U, 1, true);
            {
                // The text pointer advances after every compared character, matched or not.
                ctx.R5 = ctx.R5 + 1;
            }
            block_0206a006:
            /* ldrsb r6, [r1, r2] */
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988608U, 3, true);
            // Pattern byte, sign-extended; a zero terminator here means the whole pattern has
            // matched.
            ctx.R6 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1);
            /* cmp r6, #0 */
            {
                uint result = ctx.R6;
                ctx.Z = result == 0;
            }
            /* beq 0x0206a012 */
            if (ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33988626U, true);
                goto block_0206a012;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988608U, 3, true);
            /* ldrsb r3, [r5, r0] */
            ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R0);
            /* cmp r3, #0 */
            {
                // Text byte at R5; hitting its terminator while the pattern byte in R6 is still
                // nonzero falls into the test at 0x0206a012 as a failed match.
                uint result = ctx.R3;
                ctx.Z = result == 0;
            }
            /* bne 0x02069ffa */
            if (!ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33988602U, true);
                goto block_02069ffa;
            }
            // Reached both from a completed pattern (R6 zero) and from the end of the text (R6
            // nonzero); only the first case goes on to parse digits.
            block_0206a012:
            /* cmp r6, #0 */
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988608U, 2, true);
            {
                uint result = ctx.R6;
                ctx.Z = result == 0;
            }
            /* bne 0x0206a03a */
            if (!ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33988666U, true);
                goto block_0206a03a;
            }
            /* ldr r1, [pc, #0x30] */
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988608U, 4, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33988680U);
            // Match found: R5 points just past it, R1 addresses the halfword being filled, R0 is
            // the base 10, and R7 is a zero offset for the digit loads.
            ctx.R1 = 0x0219e16c;
            /* mov r0, #0xa */
            ctx.R0 = 10;
            /* mov r7, #0 */
            ctx.R7 = 0;
            /* b 0x0206a02c */
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33988652U, true);
            goto block_0206a02c;
            block_0206a01e:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988608U, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33988640U, 6, true);
            Recomp.NoteBlock(ctx, 0x0206a01eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206a01eu);
            /* ldrh r2, [r1, #2] */
            ctx.R2 = Loads.Halfword(ctx.R1 + 2);
            /* adds r5, r5, #1 */
            ctx.R5 = ctx.R5 + 1;
            /* adds r3, r2, #0 */
            ctx.R3 = ctx.R2;
            /* mul r3, r0, r3 */
            {
                // Computes value*10 + (digit - '0') from the halfword's current value; for text
                // "42" the halfword goes 0*10+52-48=4, then 4*10+50-48=42, and Write16 keeps only
                // the low 16 bits of larger results.
                uint result = ctx.R0 * ctx.R3;
                ctx.R3 = result;
            }
            /* adds r2, r6, r3 */
            ctx.R2 = ctx.R6 + ctx.R3;
            /* subs r2, r2, #0x30 */
            ctx.R2 = ctx.R2 - 48;
            /* strh r2, [r1, #2] */
            Memory.Write16(ctx.R1 + 2, (ushort)ctx.R2);
            // Digit loop: stops at the terminator or at the first byte outside '0'..'9'.
            block_0206a02c:
            /* ldrsb r6, [r5, r7] */
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988640U, 3, true);
            ctx.R6 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R7);
            /* cmp r6, #0 */
            {
                uint result = ctx.R6;
                ctx.Z = result == 0;
            }
            /* beq 0x0206a03a */
            if (ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33988666U, true);
                goto block_0206a03a;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988640U, 2, true);
            /* cmp r6, #0x30 */
            {
                uint factor = ctx.R6;
                uint constant = 48;
                uint result = factor - constant;
                ctx.N = (int)result < 0;
                // blt is a signed compare, so bytes 0x80-0xFF, sign-extended to negative values,
                // also end the parse.
                ctx.V = (int)((factor ^ constant) & (factor ^ result)) < 0;
            }
            /* blt 0x0206a03a */
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33988666U, true);
                goto block_0206a03a;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988640U, 2, true);
            /* cmp r6, #0x39 */
            {
                uint factor = ctx.R6;
                uint constant = 57;
                uint result = factor - constant;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.V = (int)((factor ^ constant) & (factor ^ result)) < 0;
            }
            /* ble 0x0206a01e */
            if (ctx.Z || ctx.N != ctx.V)
            {
                // Bytes 48..57 ('0'..'9') go to the accumulate step; anything above 57 falls
                // through to 0x0206a03a.
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33988638U, true);
                goto block_0206a01e;
            }
            // Reached after a failed match, after the digits end, or at the end of the text; R4,
            // the pointer returned by FUN_0202DD10, is passed to FUN_02026CE8.
            block_0206a03a:
            /* adds r0, r4, #0 */
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988640U, 3, true);
            {
                uint a = ctx.R4;
                uint b = 0;
                uint result = a + b;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < a;
                ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
                ctx.R0 = result;
            }
            /* bl 0x02026ce8 */
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33713384, true);
            ctx.R14 = 0x0206a041u;
            Recomp.PushActiveCall(0x0206a040u);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206a040u)) return;
            // Common exit for the early path and the parse path; both return the halfword at
            // 0x0219e16c+2 in R0, freshly read after any update.
            block_0206a040:
            /* ldr r0, [pc, #4] */
            Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33988672U, 4, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33988680U);
            ctx.R0 = 0x0219e16c;
            /* ldrh r0, [r0, #2] */
            ctx.R0 = Loads.Halfword(ctx.R0 + 2);
            /* add sp, sp, #0xa0 */
            ctx.R13 = ctx.R13 + 160;
            /* pop {r3, r4, r5, r6, r7, pc} */
            uint r13_206A046 = ctx.R13;
            // The 160-byte area is released first; the pop then restores r3-r7, and the saved lr
            // becomes the jump target rather than being written to R14.
            uint address_206A046 = r13_206A046;
            uint jump_206A046;
            {
                ctx.R3 = Memory.Read32(address_206A046 + 0);
                ctx.R4 = Memory.Read32(address_206A046 + 4);
                ctx.R5 = Memory.Read32(address_206A046 + 8);
                ctx.R6 = Memory.Read32(address_206A046 + 12);
                ctx.R7 = Memory.Read32(address_206A046 + 16);
                jump_206A046 = Memory.Read32(address_206A046 + 20);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address_206A046, 6, false);
                ctx.R13 = r13_206A046 + 24;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(jump_206A046, (jump_206A046 & 1) != 0);
            // Normal case: the popped value equals the caller's return address, so the method
            // returns to the C# caller without dispatching.
            if ((jump_206A046 & ~1u) == return_address) goto return_address;
            // Any other popped target inside this method is mapped back to its label.
            switch (jump_206A046 & ~1u)
            {
                case 0x02069ffa: goto block_02069ffa;
                case 0x0206a002: goto block_0206a002;
                case 0x0206a004: goto block_0206a004;
                case 0x0206a006: goto block_0206a006;
                case 0x0206a012: goto block_0206a012;
                case 0x0206a01e: goto block_0206a01e;
                case 0x0206a02c: goto block_0206a02c;
                case 0x0206a03a: goto block_0206a03a;
                case 0x0206a040: goto block_0206a040;
                default:
                {
                    // An unlabeled target within 0x02069fc6..0x0206a053 cannot be entered and is
                    // reported as a jump error; any other address runs through the indirect-jump
                    // path and is then finished as a tail jump.
                    if ((jump_206A046 & ~1u) - 0x02069fc6 < 0x8e) throw Recomp.JumpError("FUN_02069FC4", 0x0206a046u, jump_206A046);
                    uint return_register_196 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, jump_206A046);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, return_register_196, return_address);
                    break;
                }
            }
            // Bit 0 of the popped address selects Thumb (CPSR bit 5, 0x20) or ARM state for the
            // code being returned to.
            return_address:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((jump_206A046 & 1u) << 5), 255);
        }

        /// <summary>
        /// Address range: 0x0206a054 - 0x0206a05c.
        /// </summary>
        /// <param name="ctx">Recompiler context.</param>
        public static void FUN_0206A054(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x0206a054u);
            uint return_address = ctx.R14 & ~1u;
            /* block_0206a054 */
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33988672U, 2, true);
            Recomp.NoteBlock(ctx, 0x0206a054u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206a054u);
            /* ldr r3, [pc, #0] */
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33988696U);
            // The odd literal 0x020cce79 makes the bx below switch to Thumb and target 0x020cce78.
            ctx.R3 = 0x020cce79;
            /* bx r3 */
            uint jump_206A056 = ctx.R3;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(jump_206A056, (jump_206A056 & 1) != 0);
            // Only a target equal to the caller's own return address returns directly.
            if ((jump_206A056 & ~1u) == return_address) goto return_address;
            // A target within 0x0206a056..0x0206a05b, the rest of this stub, has no entry point
            // and is reported as a jump error.
            if ((jump_206A056 & ~1u) - 0x0206a056 < 6) throw Recomp.JumpError("FUN_0206A054", 0x0206a056u, jump_206A056);
            uint return_register_216 = ctx.R14;
            // R14 is captured before the jump and handed to TailJump together with the caller's
            // return address.
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, jump_206A056);
            LibRecomp.ARM9.Recomp.TailJump(ctx, return_register_216, return_address);
            // Here the Thumb bit comes from bit 0 of R14 after the jump, not from the jump target.
            return_address:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
