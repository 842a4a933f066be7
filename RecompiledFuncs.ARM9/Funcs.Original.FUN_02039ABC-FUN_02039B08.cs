/*
 * Runs two guest Thumb routines on a RecompContext, reproducing each instruction's effect on
 * registers, flags, memory and the cycle count. FUN_02039ABC saves its argument and calls
 * FUN_020A532C. It then tests a bit mask against two words read from fixed addresses and calls
 * FUN_020A4490 with the argument and a flag of 1 or 0, depending on that test. FUN_02039B08 builds
 * a 16-byte stack block from its argument and FUN_020A532C's result, and passes it to FUN_02032D04
 * up to three times; when FUN_020BDC98 returns non-zero, it rewrites a 4-bit field in the returned
 * object. Both share one frame pattern: resume dispatch, a scheduler check, push and locals, then
 * a pop whose target selects a normal return, an in-function jump, an error or an indirect tail
 * jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Entry R0 is the argument; it is copied to R4, which survives the calls in the saved
            /// frame and supplies the return value at the epilogue.
            /// </summary>
            public static void FUN_02039ABC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02039ABC);
                // Caller's return address with the Thumb bit cleared; the epilogue compares the
                // popped target against it to tell a normal return from any other jump.
                uint lr2 = ctx.R14 & ~1u;
                // When a suspended call chain is being resumed, control jumps straight to the
                // label after the call that was in progress, skipping a prologue whose stack
                // effects already happened.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02039AC6)) goto L_02039AC6;
                    if (Recomp.TakePendingResume(0x02039AE8)) goto L_02039AE8;
                    if (Recomp.TakePendingResume(0x02039AEA)) goto L_02039AEA;
                    if (Recomp.TakePendingResume(0x02039AF2)) goto L_02039AF2;
                    if (Recomp.TakePendingResume(0x02039AF4)) goto L_02039AF4;
                }
                // Fetch cycles for the entry block are charged before the event check, so that
                // check sees them.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039AA0, 2, true) + CPUTiming.FetchCycles(0x02039AC0, 3, true);
                Recomp.NoteBlock(ctx, 0x02039ABC);

                // Scheduler events are serviced only once the cycle count has reached NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02039ABC);

                uint addr3 = ctx.R13;
                // Two registers are pushed, so the frame starts 8 bytes below SP: R4 in the lower
                // word and LR above it, matching the two reads in the epilogue.
                uint end4 = addr3 - (((1u) + (1u)) * 4);
                Memory.Write32(end4, ctx.R4);
                Memory.Write32(end4 + 4, ctx.R14);
                // Sequential stores cost less than separate ones, so the saving for two words is
                // taken back off the count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(end4, 2, true);
                ctx.R13 = addr3 - (((1u) + (1u)) * 4);

                // Reserves 16 bytes of locals; the epilogue adds the same 0x10 back before
                // popping.
                ctx.R13 = ctx.R13 - 0x10;

                // Adding zero copies R0 into R4 while setting flags: N and Z follow the value, and
                // C and V always come out false because the sum never wraps.
                uint left5 = ctx.R0;
                uint right6 = 0x0;
                uint result7 = left5 + right6;
                ctx.N = (int)result7 < 0;
                ctx.Z = result7 == 0;
                ctx.C = result7 < left5;
                ctx.V = (int)((left5 ^ result7) & (right6 ^ result7)) < 0;
                ctx.R4 = result7;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
                // Bit 0 set marks a Thumb return to 0x02039AC6; PushActiveCall records that
                // address so an unwind can come back to the matching label.
                ctx.R14 = 0x02039AC7;
                Recomp.PushActiveCall(0x02039AC6);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding, execution continues here only when TryResumeAt
                // accepts this return point; otherwise the function returns at once and leaves the
                // unwind to its caller.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039AC6)) return;
                L_02039AC6:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039AC0, 12, true);

                // FUN_020A532C's result goes to SP+8 and SP+0, and the argument to SP+0xC and
                // SP+4; this routine never reads these slots back.
                Memory.Write32(ctx.R13 + 0x8, ctx.R0);

                Memory.Write32(ctx.R13, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02039AFC);

                ctx.R0 = 0x0212183C;
                Memory.Write32(ctx.R13 + 0xC, ctx.R4);

                // R1 and R0 each load one word from a fixed address, and their OR is tested
                // against the mask below.
                ctx.R1 = Loads.Word(ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02039B00);

                ctx.R0 = 0x021286D0;
                Memory.Write32(ctx.R13 + 0x4, ctx.R4);

                ctx.R0 = Loads.Word(ctx.R0);

                uint left11 = ctx.R1;
                uint right12 = ctx.R0;
                ctx.R1 = left11 | right12;

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02039B04);
                ctx.R0 = 0x12220104;

                uint left13 = ctx.R0;
                uint right14 = ctx.R1;
                // Only Z is updated by this test; N, C and V keep their earlier values.
                uint result15 = left13 & right14;
                ctx.Z = result15 == 0;

                // Zero means none of the masked bits is set in either word; that path calls
                // FUN_020A4490 with flag 0, the other path with flag 1.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02039AEA, true);
                    goto L_02039AEA;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039AC0, 1, true) + CPUTiming.FetchCycles(0x02039AE0, 4, true);
                uint left16 = ctx.R4;
                uint right17 = 0x0;
                uint result18 = left16 + right17;
                ctx.C = result18 < left16;
                ctx.V = (int)((left16 ^ result18) & (right17 ^ result18)) < 0;
                ctx.R0 = result18;
                // Second argument 1; R4 is also set to 1 before the call, and its value at the
                // epilogue becomes the return value.
                ctx.R1 = 0x1;

                uint l_mov19 = 0x1;
                ctx.N = (int)l_mov19 < 0;
                ctx.Z = l_mov19 == 0;
                ctx.R4 = l_mov19;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490, true);
                ctx.R14 = 0x02039AE9;
                Recomp.PushActiveCall(0x02039AE8);
                Funcs.FUN_020A4490(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039AE8)) return;
                L_02039AE8:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039AE0, 1, true);

                Scheduler.Cycles += CPUTiming.JumpCycles(0x02039AF4, true);
                goto L_02039AF4;
                L_02039AEA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039AE0, 4, true);
                uint left20 = ctx.R4;
                uint right21 = 0x0;
                uint result22 = left20 + right21;
                ctx.C = result22 < left20;
                ctx.V = (int)((left20 ^ result22) & (right21 ^ result22)) < 0;
                ctx.R0 = result22;

                uint l_mov23 = 0x0;
                ctx.N = (int)l_mov23 < 0;
                ctx.Z = l_mov23 == 0;
                // Second argument 0; R0 again carries the saved argument.
                ctx.R1 = l_mov23;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490, true);
                ctx.R14 = 0x02039AF3;
                Recomp.PushActiveCall(0x02039AF2);
                Funcs.FUN_020A4490(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039AF2)) return;
                L_02039AF2:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039AE0, 1, true);
                // R4 is set to 1 after this call, so the flag-0 path also returns 1.
                ctx.R4 = 0x1;
                L_02039AF4:

                uint value30;
                do
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02039AE0, 3, true);
                    uint left25 = ctx.R4;
                    uint right26 = 0x0;
                    uint result27 = left25 + right26;
                    ctx.N = (int)result27 < 0;
                    ctx.Z = result27 == 0;
                    ctx.C = result27 < left25;
                    ctx.V = (int)((left25 ^ result27) & (right26 ^ result27)) < 0;
                    // R4 is copied into R0 as the return value, with N and Z set from it.
                    ctx.R0 = result27;
                    // Drops the 16-byte locals so SP points at the saved R4 and LR.
                    ctx.R13 = ctx.R13 + 0x10;
                    uint addr28 = ctx.R13;
                    // pop
                    uint addr29 = addr28;

                    ctx.R4 = Memory.Read32(addr29);
                    // The saved LR becomes the branch target; its bit 0 later selects the Thumb or
                    // ARM state.
                    value30 = Memory.Read32(addr29 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr29, 2, false);
                    ctx.R13 = addr28 + (2u) * 4;
                    Scheduler.Cycles += CPUTiming.JumpCycles(value30, (value30 & 1) != 0);
                    // A target equal to the caller's return address is a normal return; two labels
                    // inside this function are branched to directly.
                    if ((value30 & ~1u) == lr2)
                        goto L_02039B44;
                    if ((value30 & ~1u) == 0x02039AEA)
                        goto L_02039AEA;
                    if ((value30 & ~1u) == 0x02039AF4)
                        goto L_02039AF4;
                    // Any other target inside 0x02039ABE..0x02039B07 is no valid entry point here
                    // and raises JumpError.
                    if ((value30 & ~1u) >= 0x02039ABE && (value30 & ~1u) < 0x02039B08)
                        throw Recomp.JumpError("FUN_02039ABC", 0x02039AF8, value30);
                    uint retAddr31 = ctx.R14;
                    // A target outside the function goes through IndirectJump, and TailJump then
                    // returns towards lr2 using the R14 saved just before.
                    Recomp.IndirectJump(ctx, value30);
                    Recomp.TailJump(ctx, retAddr31, lr2);
                    L_02039B44: ;
                }
                while (false);
                // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit, leaving
                // every other bit as it was.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((value30 & 1u) << 5), 0xff);
            }

            /// <summary>
            /// Entry R0 is the argument, kept in R5 until FUN_020A532C returns; this function
            /// always returns 0 in R0.
            /// </summary>
            public static void FUN_02039B08(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02039B08);
                uint lr2 = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02039B12)) goto L_02039B12;
                    if (Recomp.TakePendingResume(0x02039B24)) goto L_02039B24;
                    if (Recomp.TakePendingResume(0x02039B30)) goto L_02039B30;
                    if (Recomp.TakePendingResume(0x02039B40)) goto L_02039B40;
                    if (Recomp.TakePendingResume(0x02039B4E)) goto L_02039B4E;
                    if (Recomp.TakePendingResume(0x02039B62)) goto L_02039B62;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039B00, 5, true);
                Recomp.NoteBlock(ctx, 0x02039B08);

                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02039B08);

                uint addr3 = ctx.R13;
                // Pushes R3, R4, R5 and LR, so the frame starts 16 bytes below SP and LR sits in
                // the top word.
                uint end4 = addr3 - (((1u) + (3u)) * 4);
                Memory.Write32(end4, ctx.R3);
                Memory.Write32(end4 + 4, ctx.R4);
                Memory.Write32(end4 + 8, ctx.R5);
                Memory.Write32(end4 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(end4, 4, true);
                ctx.R13 = addr3 - (((1u) + (3u)) * 4);

                // Reserves the 16-byte local block that is passed by address to FUN_02032D04.
                ctx.R13 = ctx.R13 - 0x10;

                uint left5 = ctx.R0;
                uint right6 = 0x0;
                uint result7 = left5 + right6;
                ctx.N = (int)result7 < 0;
                ctx.Z = result7 == 0;
                ctx.C = result7 < left5;
                ctx.V = (int)((left5 ^ result7) & (right6 ^ result7)) < 0;
                ctx.R5 = result7;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
                ctx.R14 = 0x02039B13;
                Recomp.PushActiveCall(0x02039B12);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039B12)) return;
                L_02039B12:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039B00, 7, true) + CPUTiming.FetchCycles(0x02039B20, 2, true);

                // R4 keeps the block's address and is reused as the first argument of each
                // FUN_02032D04 call.
                ctx.R4 = ctx.R13;

                // The block holds the result at +0 and +8 and the argument at +4 and +0xC; all
                // four slots are filled before the first call receives it.
                Memory.Write32(ctx.R13 + 0x8, ctx.R0);

                Memory.Write32(ctx.R13, ctx.R0);

                uint left8 = ctx.R4;
                uint right9 = 0x0;
                uint result10 = left8 + right9;
                ctx.C = result10 < left8;
                ctx.V = (int)((left8 ^ result10) & (right9 ^ result10)) < 0;
                ctx.R0 = result10;

                uint l_mov11 = 0x1;
                ctx.N = (int)l_mov11 < 0;
                ctx.Z = l_mov11 == 0;
                // Second argument 1 marks the first of the FUN_02032D04 calls, which are made with
                // 1, 0 and then 2.
                ctx.R1 = l_mov11;

                Memory.Write32(ctx.R13 + 0xC, ctx.R5);

                Memory.Write32(ctx.R13 + 0x4, ctx.R5);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
                ctx.R14 = 0x02039B25;
                Recomp.PushActiveCall(0x02039B24);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039B24)) return;
                L_02039B24:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039B20, 6, true);

                // Shifting left and then right by 16 keeps only the low half-word, zero-extended:
                // 0x00012345 becomes 0x2345.
                ctx.R0 = ctx.R0 << 16;

                ctx.R5 = ctx.R0 >> 16;

                uint left12 = ctx.R4;
                uint right13 = 0x0;
                uint result14 = left12 + right13;
                ctx.C = result14 < left12;
                ctx.V = (int)((left12 ^ result14) & (right13 ^ result14)) < 0;
                ctx.R0 = result14;

                uint l_mov15 = 0x0;
                ctx.N = (int)l_mov15 < 0;
                ctx.Z = l_mov15 == 0;
                ctx.R1 = l_mov15;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
                ctx.R14 = 0x02039B31;
                Recomp.PushActiveCall(0x02039B30);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039B30)) return;
                L_02039B30:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039B20, 8, true);

                ctx.R0 = ctx.R0 << 16;

                // The second half-word goes to R1 and the first to R2, so FUN_020BDC98 receives
                // the loaded word plus 0x10, then the flag-0 value, then the flag-1 value.
                ctx.R1 = ctx.R0 >> 16;

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02039B68);
                ctx.R0 = 0x0219C0D0;

                ctx.R2 = ctx.R5;

                // Loads a word from a fixed address and passes it, offset by 0x10, as the first
                // argument.
                ctx.R0 = Loads.Word(ctx.R0);
                uint left16 = ctx.R0;
                uint right17 = 0x10;
                uint result18 = left16 + right17;
                ctx.N = (int)result18 < 0;
                ctx.Z = result18 == 0;
                ctx.C = result18 < left16;
                ctx.V = (int)((left16 ^ result18) & (right17 ^ result18)) < 0;
                ctx.R0 = result18;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BDC98, true);
                ctx.R14 = 0x02039B41;
                Recomp.PushActiveCall(0x02039B40);
                Funcs.FUN_020BDC98(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039B40)) return;
                L_02039B40:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039B40, 2, true);
                uint left19 = ctx.R0;
                uint right20 = 0x0;
                uint result21 = left19 + right20;
                ctx.Z = result21 == 0;
                ctx.C = result21 < left19;
                ctx.V = (int)((left19 ^ result21) & (right20 ^ result21)) < 0;
                // The result is copied to R5 and tested; zero skips the field update.
                ctx.R5 = result21;

                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02039B62, true);
                    goto L_02039B62;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039B40, 5, true);

                uint left23 = ctx.R4;
                uint right24 = 0x0;
                uint result25 = left23 + right24;
                ctx.C = result25 < left23;
                ctx.V = (int)((left23 ^ result25) & (right24 ^ result25)) < 0;
                ctx.R0 = result25;

                ctx.R1 = 0x2;

                uint l_mov22 = 0x2;
                ctx.N = (int)l_mov22 < 0;
                ctx.Z = l_mov22 == 0;
                // R4 is set to 2 before the call, and the offset computed after the call relies on
                // R4 still holding that value.
                ctx.R4 = l_mov22;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
                ctx.R14 = 0x02039B4F;
                Recomp.PushActiveCall(0x02039B4E);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039B4E)) return;
                L_02039B4E:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039B40, 9, true) + CPUTiming.FetchCycles(0x02039B60, 1, true);
                ctx.R1 = 2;
                // 2 + 0xFE = 0x100, the offset of the word read from the object in R5.
                ctx.R1 = ctx.R1 + 0xFE;

                ctx.R2 = Loads.Word(ctx.R5 + ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02039B6C);

                // The mask 0xFFFF87FF clears bits 11 to 14 of the loaded word.
                ctx.R1 = 0xFFFF87FF;

                // Shifting left 28 and then right 17 moves the low 4 bits of the last FUN_02032D04
                // result into bits 11 to 14: 0x5 becomes 0x50000000, then 0x2800.
                ctx.R0 = ctx.R0 << 28;

                uint left36 = ctx.R1;
                uint right37 = ctx.R2;
                ctx.R1 = left36 & right37;

                ctx.R0 = ctx.R0 >> 17;

                uint left38 = ctx.R0;
                uint right39 = ctx.R1;
                // The OR puts that 4-bit field into the cleared slot and leaves every other bit of
                // the word unchanged.
                ctx.R0 = left38 | right39;

                uint left43 = ctx.R4;
                uint right44 = 0xFE;
                // With R4 at 2, this again gives 0x100, so the store writes back the same word
                // that was read above.
                uint result45 = left43 + right44;
                ctx.C = result45 < left43;
                ctx.V = (int)((left43 ^ result45) & (right44 ^ result45)) < 0;
                ctx.R4 = result45;

                Memory.Write32(ctx.R5 + ctx.R4, ctx.R0);
                L_02039B62:

                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02039B60, 3, true);
                // Both paths reach this point, and R0 is cleared here, so the return value is
                // always 0.
                uint l_mov50 = 0x0;
                ctx.N = (int)l_mov50 < 0;
                ctx.Z = l_mov50 == 0;
                ctx.R0 = l_mov50;

                ctx.R13 = ctx.R13 + 0x10;

                uint addr46 = ctx.R13;
                // pop
                uint addr48 = addr46;
                ctx.R3 = Memory.Read32(addr48);
                ctx.R4 = Memory.Read32(addr48 + 4);
                ctx.R5 = Memory.Read32(addr48 + 8);
                uint value47 = Memory.Read32(addr48 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr48, 4, false);
                ctx.R13 = addr46 + (4u) * 4;

                Scheduler.Cycles += CPUTiming.JumpCycles(value47, (value47 & 1) != 0);
                // Only a target that differs from the caller's return address goes through these
                // checks; 0x02039B62 is the one in-function target accepted.
                if ((value47 & ~1u) != lr2)
                {
                    if ((value47 & ~1u) == 0x02039B62)
                        goto L_02039B62;
                    // Other targets in 0x02039B0A..0x02039B6F raise JumpError; anything outside
                    // that range becomes an indirect tail jump.
                    if ((value47 & ~1u) >= 0x02039B0A && (value47 & ~1u) < 0x02039B70)
                        throw Recomp.JumpError("FUN_02039B08", 0x02039B66, value47);
                    uint retAddr49 = ctx.R14;
                    Recomp.IndirectJump(ctx, value47);
                    Recomp.TailJump(ctx, retAddr49, lr2);
                }
                // Copies bit 0 of the popped address into the Thumb state bit, as in FUN_02039ABC.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((value47 & 1u) << 5), 0xff);
            }
        }
    }
}
