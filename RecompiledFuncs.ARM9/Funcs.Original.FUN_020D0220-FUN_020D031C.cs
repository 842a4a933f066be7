/*
 * Emulates a group of guest routines that share one object layout. Each reads and writes guest
 * registers and flags through the RecompContext, reads and writes guest memory through Memory and
 * Loads, and charges cycles to Scheduler.Cycles. FUN_020D0220 and FUN_020D0230 write a fixed word
 * at offset 0 and the halfword 4 at offset 6; FUN_020D0230 then calls FUN_020D0334 and returns the
 * object pointer. FUN_020D0248 and FUN_020D0270 write the same word at offset 0 and, when bit 1 of
 * the halfword at offset 16 is set, rewrite bits 8-9 of the word that offset 8 points to;
 * FUN_020D0270 then passes the object to FUN_0205799C. FUN_020D02A4 fills offsets 8, 12 and 16
 * from a helper's result and its own arguments, calling FUN_020D031C to set a 4-bit field. Every
 * routine notes its entry, checks for due events, and on exit compares its return target with the
 * entry-time link, jumping elsewhere when they differ.
 */
using System;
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
        /// Leaf routine that writes halfword 4 at R0+6 and the fixed word 0x021129AC at R0+0. It
        /// leaves R0 untouched, so the caller still holds the object pointer, and it clobbers R1.
        /// </summary>
        public static void FUN_020D0220(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D0220U);
            // The expected return address with the Thumb bit stripped; the exit path compares the
            // actual return target against it to choose between a plain return and a redirected
            // jump.
            uint __retTarget = ctx.R14 & ~1U;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0220U, 5, true);
            Recomp.NoteBlock(ctx, 0x020D0220U);
            // Runs pending scheduler events once the accumulated cycles reach Scheduler.NextEvent,
            // before any of the body's memory accesses.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D0220U);
            uint __v1 = 4;
            // A flag-setting move: 4 is positive and non-zero, so N and Z both end up false, while
            // C and V keep their previous values.
            ctx.N = (int)__v1 < 0;
            ctx.Z = __v1 == 0;
            ctx.R1 = __v1;
            Memory.Write16(ctx.R0 + 6, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D022CU);
            ctx.R1 = 0x021129AC;
            Memory.Write32(ctx.R0, ctx.R1);
            uint __t = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__t, (__t & 1) != 0);
            // The link register no longer matches the entry-time return address, so control goes
            // somewhere other than a plain return to the caller.
            if ((__t & ~(uint)1) != __retTarget) {
                // Unsigned subtraction lets one compare cover a range: targets below 0x020D0222
                // wrap to huge values, so only 0x020D0222 through 0x020D022F count as a jump back
                // into this routine's body, which has no label to land on, and those raise a jump
                // error.
                if ((__t & ~(uint)1) - 0x020D0222U < 0x0EU) {
                    throw Recomp.JumpError("FUN_020D0220", 0x020D0228U, __t);
                }
                uint __link = ctx.R14;
                // Hands the unexpected target to IndirectJump, then passes the saved link and the
                // expected return address to TailJump.
                Recomp.IndirectJump(ctx, __t);
                Recomp.TailJump(ctx, __link, __retTarget);
            }
            // Mirrors an interworking return: CPSR bit 5, the Thumb state bit, is taken from bit 0
            // of the return address, so an odd address such as 0x020D0241 selects Thumb and an
            // even one selects ARM.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Initializes the object at R0 the same way as FUN_020D0220, calls FUN_020D0334 with the
        /// object still in R0, and returns the same pointer in R0. R4 is preserved across the call
        /// by saving it with the link in an 8-byte frame.
        /// </summary>
        public static void FUN_020D0230(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D0230U);
            uint __retTarget = ctx.R14 & ~1U;
            // Resumption entry: when an unwind asks to continue at 0x020D0240, execution jumps
            // past the call and skips the prologue. ctx.R13 must therefore already point at the
            // frame saved on the first pass, or the epilogue pops the wrong R4 and return address.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020D0240U))
            {
                goto L_020D0240;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0220U, 8, true);
            Recomp.NoteBlock(ctx, 0x020D0230U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D0230U);
            uint __sp = ctx.R13;
            // Stores R4 at sp-8 and the link at sp-4, lower register at the lower address; the
            // epilogue reads them back in the same order.
            uint __a = __sp - 8;
            Memory.Write32(__a, ctx.R4);
            Memory.Write32(__a + 4, ctx.R14);
            // Subtracts the cycles saved because the two stores are sequential.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__a, 2, true);
            ctx.R13 = __sp - 8;
            uint __v1 = ctx.R0;
            uint __v2 = 0;
            // Adding zero is a flag-setting register copy: the sum equals the operand, so C and V
            // always come out false, and the following move sets N and Z.
            uint __v3 = __v1 + __v2;
            ctx.C = __v3 < __v1;
            ctx.V = (int)((__v1 ^ __v3) & (__v2 ^ __v3)) < 0;
            ctx.R4 = __v3;
            uint __v4 = 4;
            ctx.N = (int)__v4 < 0;
            ctx.Z = __v4 == 0;
            ctx.R2 = __v4;
            Memory.Write16(ctx.R4 + 6, (ushort)ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D0244U);
            ctx.R2 = 0x021129AC;
            Memory.Write32(ctx.R4, ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0334U, true);
            // The return address points just past the call with bit 0 set, so the callee returns
            // to 0x020D0240 in Thumb state; PushActiveCall records that site for unwinding.
            ctx.R14 = 0x020D0241U;
            Recomp.PushActiveCall(0x020D0240U);
            Funcs.FUN_020D0334(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind and this frame is not the resume target, return at
            // once and leave the rest to the outer frames.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D0240U)) return;
            L_020D0240:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D0240U, 2, true);
            uint __v5 = ctx.R4;
            uint __v6 = 0;
            uint __v7 = __v5 + __v6;
            ctx.N = (int)__v7 < 0;
            ctx.Z = __v7 == 0;
            ctx.C = __v7 < __v5;
            ctx.V = (int)((__v5 ^ __v7) & (__v6 ^ __v7)) < 0;
            // R0 = R4 returns the object pointer that was passed in.
            ctx.R0 = __v7;
            uint __src = ctx.R13;
            uint __a1 = __src;
            ctx.R4 = Memory.Read32(__a1);
            // The saved link becomes the return target, and its bit 0 chooses the state written to
            // CPSR at the end.
            uint __t = Memory.Read32(__a1 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__a1, 2, false);
            ctx.R13 = __src + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(__t, (__t & 1) != 0);
            if ((__t & ~(uint)1) != __retTarget) {
                // Covers 0x020D0232 through 0x020D0247 with one unsigned compare.
                if ((__t & ~(uint)1) - 0x020D0232U < 0x16U) {
                    throw Recomp.JumpError("FUN_020D0230", 0x020D0242U, __t);
                }
                uint __link = ctx.R14;
                Recomp.IndirectJump(ctx, __t);
                Recomp.TailJump(ctx, __link, __retTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((__t & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Writes the fixed word at R0+0. Only when bit 1 of the halfword at R0+16 is set does it
        /// follow the pointer at R0+8 and set the 2-bit field in bits 8-9 of the word there to 2.
        /// R0 is returned unchanged.
        /// </summary>
        public static void FUN_020D0248(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D0248U);
            uint __retTarget = ctx.R14 & ~1U;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020D0264U))
            {
                goto L_020D0264;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0240U, 6, true);
            Recomp.NoteBlock(ctx, 0x020D0248U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D0248U);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D0268U);
            ctx.R1 = 0x021129AC;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = Loads.Halfword((ctx.R0 + 16));
            // Shifting left 30 and then right 31 isolates bit 1 of the halfword: 0x0003 gives
            // 0xC0000000 and then 1, while 0x0001 gives 0.
            ctx.R1 = ctx.R1 << 30;
            uint __v1 = ctx.R1 >> 31;
            ctx.N = (int)__v1 < 0;
            ctx.Z = __v1 == 0;
            // C receives the last bit shifted out on the right, bit 30 of the shifted value, which
            // is bit 0 of the halfword.
            ctx.C = (ctx.R1 & 0x40000000) != 0;
            ctx.R1 = __v1;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0264U, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0240U, 6, true) + CPUTiming.FetchCycles(0x020D0260U, 2, true);
                ctx.R3 = Loads.Word((ctx.R0 + 8));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D026CU);
                // 0xFFFFFCFF clears bits 8 and 9, and OR-ing 2 << 8 = 0x200 then sets the field to
                // 2; for example, 0x00000312 becomes 0x00000212.
                ctx.R1 = 0xFFFFFCFF;
                ctx.R2 = Loads.Word(ctx.R3);
                ctx.R2 = ctx.R2 & ctx.R1;
                ctx.R1 = 2;
                uint __v2 = ctx.R1 << 8;
                // C takes the last bit shifted out by the left shift of 8, which is bit 24 of the
                // source; 2 has that bit clear, so C ends false.
                ctx.C = (ctx.R1 & 0x1000000) != 0;
                ctx.R1 = __v2;
                uint __v3 = ctx.R1 | ctx.R2;
                ctx.N = (int)__v3 < 0;
                ctx.Z = __v3 == 0;
                ctx.R1 = __v3;
                Memory.Write32(ctx.R3, ctx.R1);
            }
            L_020D0264:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0260U, 1, true);
            uint __t = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__t, (__t & 1) != 0);
            if ((__t & ~(uint)1) != __retTarget) {
                // A return target at this routine's own final block loops back to that label and
                // returns again through the link register, instead of raising an error.
                if ((__t & ~(uint)1) == 0x020D0264U) {
                    goto L_020D0264;
                }
                // Other targets from 0x020D024A through 0x020D026F lie inside this routine, have
                // no label to resume at, and raise a jump error.
                if ((__t & ~(uint)1) - 0x020D024AU < 0x26U) {
                    throw Recomp.JumpError("FUN_020D0248", 0x020D0264U, __t);
                }
                uint __link = ctx.R14;
                Recomp.IndirectJump(ctx, __t);
                Recomp.TailJump(ctx, __link, __retTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Performs the same header write and conditional field update as FUN_020D0248, keeping the
        /// object in R4. It then calls FUN_0205799C with the object in R0 and returns the same
        /// pointer.
        /// </summary>
        public static void FUN_020D0270(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D0270U);
            uint __retTarget = ctx.R14 & ~1U;
            // There are two resume points: the start of the call block and the point just after
            // FUN_0205799C returns.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020D0290U))
                {
                    goto L_020D0290;
                }
                if (Recomp.TakePendingResume(0x020D0296U))
                {
                    goto L_020D0296;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0260U, 8, true);
            Recomp.NoteBlock(ctx, 0x020D0270U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D0270U);
            uint __sp = ctx.R13;
            uint __a = __sp - 8;
            Memory.Write32(__a, ctx.R4);
            Memory.Write32(__a + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__a, 2, true);
            ctx.R13 = __sp - 8;
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D029CU);
            ctx.R0 = 0x021129AC;
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = Loads.Halfword((ctx.R4 + 16));
            ctx.R0 = ctx.R0 << 30;
            uint __v1 = ctx.R0 >> 31;
            // Only Z is updated here, so N and C keep their earlier values.
            ctx.Z = __v1 == 0;
            ctx.R0 = __v1;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0290U, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0280U, 8, true);
                ctx.R2 = Loads.Word((ctx.R4 + 8));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D02A0U);
                // Same field update as in FUN_020D0248: bits 8-9 of the word pointed to by offset
                // 8 become 2.
                ctx.R0 = 0xFFFFFCFF;
                ctx.R1 = Loads.Word(ctx.R2);
                ctx.R1 = ctx.R1 & ctx.R0;
                ctx.R0 = 2;
                ctx.R0 = ctx.R0 << 8;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write32(ctx.R2, ctx.R0);
            }
            L_020D0290:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0280U, 3, true);
            uint __v2 = ctx.R4;
            uint __v3 = 0;
            uint __v4 = __v2 + __v3;
            ctx.N = (int)__v4 < 0;
            ctx.Z = __v4 == 0;
            ctx.C = __v4 < __v2;
            ctx.V = (int)((__v2 ^ __v4) & (__v3 ^ __v4)) < 0;
            ctx.R0 = __v4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799CU, true);
            ctx.R14 = 0x020D0297U;
            Recomp.PushActiveCall(0x020D0296U);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D0296U)) return;
            L_020D0296:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D0280U, 2, true);
            uint __v5 = ctx.R4;
            uint __v6 = 0;
            uint __v7 = __v5 + __v6;
            ctx.N = (int)__v7 < 0;
            ctx.Z = __v7 == 0;
            ctx.C = __v7 < __v5;
            ctx.V = (int)((__v5 ^ __v7) & (__v6 ^ __v7)) < 0;
            ctx.R0 = __v7;
            uint __src = ctx.R13;
            uint __a1 = __src;
            ctx.R4 = Memory.Read32(__a1);
            uint __t = Memory.Read32(__a1 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__a1, 2, false);
            ctx.R13 = __src + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(__t, (__t & 1) != 0);
            if ((__t & ~(uint)1) != __retTarget) {
                // A popped return address equal to the call block resumes at L_020D0290, which
                // calls FUN_0205799C again with R4 as the argument.
                if ((__t & ~(uint)1) == 0x020D0290U) {
                    goto L_020D0290;
                }
                // Covers 0x020D0272 through 0x020D02A3.
                if ((__t & ~(uint)1) - 0x020D0272U < 0x32U) {
                    throw Recomp.JumpError("FUN_020D0270", 0x020D0298U, __t);
                }
                uint __link = ctx.R14;
                Recomp.IndirectJump(ctx, __t);
                Recomp.TailJump(ctx, __link, __retTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((__t & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Builds the object at R0 in steps. It stores the result of FUN_02026200 at offset 8,
        /// passes that value with 0 and the second argument to FUN_02070148, then passes the stored
        /// pointer with the third and fourth arguments to FUN_02058BAC. Finally it fills bit fields
        /// and offsets 12 and 16 from three stack arguments.
        /// </summary>
        public static void FUN_020D02A4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D02A4U);
            uint __retTarget = ctx.R14 & ~1U;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020D02B4U))
                {
                    goto L_020D02B4;
                }
                if (Recomp.TakePendingResume(0x020D02BEU))
                {
                    goto L_020D02BE;
                }
                if (Recomp.TakePendingResume(0x020D02C8U))
                {
                    goto L_020D02C8;
                }
                if (Recomp.TakePendingResume(0x020D02E8U))
                {
                    goto L_020D02E8;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D02A0U, 8, true);
            Recomp.NoteBlock(ctx, 0x020D02A4U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D02A4U);
            uint __sp = ctx.R13;
            // Saves R3-R7 and the link in a 24-byte frame; after this, the caller's stack
            // arguments sit at ctx.R13 + 24, + 28 and + 32.
            uint __a = __sp - 24;
            Memory.Write32(__a, ctx.R3);
            Memory.Write32(__a + 4, ctx.R4);
            Memory.Write32(__a + 8, ctx.R5);
            Memory.Write32(__a + 12, ctx.R6);
            Memory.Write32(__a + 16, ctx.R7);
            Memory.Write32(__a + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__a, 6, true);
            ctx.R13 = __sp - 24;
            // The incoming R0-R3 move to R5, R4, R6 and R7 so they survive the three calls.
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D0310U);
            // FUN_02026200 receives this fixed constant in R0; its R0 result becomes the pointer
            // stored at offset 8.
            ctx.R0 = 0x02195B58;
            ctx.R4 = ctx.R1;
            ctx.R6 = ctx.R2;
            uint __v1 = ctx.R3;
            uint __v2 = 0;
            uint __v3 = __v1 + __v2;
            ctx.N = (int)__v3 < 0;
            ctx.Z = __v3 == 0;
            ctx.C = __v3 < __v1;
            ctx.V = (int)((__v1 ^ __v3) & (__v2 ^ __v3)) < 0;
            ctx.R7 = __v3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026200U, true);
            ctx.R14 = 0x020D02B5U;
            Recomp.PushActiveCall(0x020D02B4U);
            Funcs.FUN_02026200(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D02B4U)) return;
            L_020D02B4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D02A0U, 5, true);
            // The result is saved at offset 8 and also stays in R0 as the first argument to
            // FUN_02070148.
            Memory.Write32(ctx.R5 + 8, ctx.R0);
            ctx.R1 = 0;
            uint __v4 = ctx.R4;
            uint __v5 = 0;
            uint __v6 = __v4 + __v5;
            ctx.N = (int)__v6 < 0;
            ctx.Z = __v6 == 0;
            ctx.C = __v6 < __v4;
            ctx.V = (int)((__v4 ^ __v6) & (__v5 ^ __v6)) < 0;
            ctx.R2 = __v6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02070148U, true);
            ctx.R14 = 0x020D02BFU;
            Recomp.PushActiveCall(0x020D02BEU);
            Funcs.FUN_02070148(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D02BEU)) return;
            L_020D02BE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D02A0U, 1, true) + CPUTiming.FetchCycles(0x020D02C0U, 4, true);
            // Reloads the pointer from offset 8 instead of relying on R0 surviving the previous
            // call.
            ctx.R0 = Loads.Word((ctx.R5 + 8));
            ctx.R1 = ctx.R6;
            uint __v7 = ctx.R7;
            uint __v8 = 0;
            uint __v9 = __v7 + __v8;
            ctx.N = (int)__v9 < 0;
            ctx.Z = __v9 == 0;
            ctx.C = __v9 < __v7;
            ctx.V = (int)((__v7 ^ __v9) & (__v8 ^ __v9)) < 0;
            ctx.R2 = __v9;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02058BACU, true);
            ctx.R14 = 0x020D02C9U;
            Recomp.PushActiveCall(0x020D02C8U);
            Funcs.FUN_02058BAC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D02C8U)) return;
            L_020D02C8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D02C0U, 12, true) + CPUTiming.FetchCycles(0x020D02E0U, 1, true);
            ctx.R0 = Loads.Word((ctx.R5 + 8));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D0314U);
            // 0xFFFFF3FF clears bits 10-11 of the halfword at offset 4 of the pointed-to object,
            // and the first stack argument, shifted left 10, is OR-ed in; for example, an argument
            // of 1 turns 0x0C05 into 0x0405.
            ctx.R2 = 0xFFFFF3FF;
            ctx.R1 = Loads.Halfword((ctx.R0 + 4));
            ctx.R3 = ctx.R1;
            ctx.R1 = Loads.Word((ctx.R13 + 24));
            ctx.R3 = ctx.R3 & ctx.R2;
            ctx.R1 = ctx.R1 << 10;
            ctx.R1 = ctx.R1 | ctx.R3;
            Memory.Write16(ctx.R0 + 4, (ushort)ctx.R1);
            ctx.R1 = Loads.Word((ctx.R13 + 28));
            // An arithmetic shift of 0xFFFFF3FF right by 12 fills with sign bits and yields
            // 0xFFFFFFFF, so the compare tests the second stack argument against -1.
            ctx.R0 = (uint)((int)ctx.R2 >> 12);
            uint __v10 = ctx.R1;
            uint __v11 = ctx.R0;
            uint __v12 = __v10 - __v11;
            ctx.N = (int)__v12 < 0;
            ctx.Z = __v12 == 0;
            ctx.C = __v10 >= __v11;
            ctx.V = (int)((__v10 ^ __v11) & (__v10 ^ __v12)) < 0;
            // A value of -1 skips FUN_020D031C and leaves bits 12-15 unchanged; any other value
            // goes to it in R1, with the offset-8 pointer in R0.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D02E8U, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D02E0U, 3, true);
                ctx.R0 = Loads.Word((ctx.R5 + 8));
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D031CU, true);
                ctx.R14 = 0x020D02E9U;
                Recomp.PushActiveCall(0x020D02E8U);
                Funcs.FUN_020D031C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D02E8U)) return;
            }
            L_020D02E8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D02E0U, 12, true) + CPUTiming.FetchCycles(0x020D0300U, 7, true);
            ctx.R2 = Loads.Word((ctx.R5 + 8));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D0318U);
            // Same update as in FUN_020D0248, setting bits 8-9 of the word the offset-8 pointer
            // refers to to 2, but here without checking the flag at offset 16.
            ctx.R0 = 0xFFFFFCFF;
            ctx.R1 = Loads.Word(ctx.R2);
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R0 = 2;
            uint __v13 = ctx.R0 << 8;
            ctx.C = (ctx.R0 & 0x1000000) != 0;
            ctx.R0 = __v13;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write32(ctx.R2, ctx.R0);
            // The third stack argument, at ctx.R13 + 32, is stored at offset 12.
            ctx.R0 = Loads.Word((ctx.R13 + 32));
            ctx.R1 = Loads.Halfword((ctx.R5 + 16));
            Memory.Write32(ctx.R5 + 12, ctx.R0);
            ctx.R0 = 1;
            // Clears bit 0 and then, through a second read-modify-write, sets bit 1 of the
            // halfword at offset 16, the flag that FUN_020D0248 and FUN_020D0270 test. R0 is left
            // holding the new halfword value.
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write16(ctx.R5 + 16, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword((ctx.R5 + 16));
            ctx.R0 = 2;
            uint __v14 = ctx.R0 | ctx.R1;
            ctx.N = (int)__v14 < 0;
            ctx.Z = __v14 == 0;
            ctx.R0 = __v14;
            Memory.Write16(ctx.R5 + 16, (ushort)ctx.R0);
            uint __src = ctx.R13;
            uint __a1 = __src;
            // Pops the frame in push order; R3 is restored to its entry value.
            ctx.R3 = Memory.Read32(__a1);
            ctx.R4 = Memory.Read32(__a1 + 4);
            ctx.R5 = Memory.Read32(__a1 + 8);
            ctx.R6 = Memory.Read32(__a1 + 12);
            ctx.R7 = Memory.Read32(__a1 + 16);
            uint __t = Memory.Read32(__a1 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__a1, 6, false);
            ctx.R13 = __src + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(__t, (__t & 1) != 0);
            if ((__t & ~(uint)1) != __retTarget) {
                // A return into L_020D02E8 re-runs the final block from there instead of raising
                // an error.
                if ((__t & ~(uint)1) == 0x020D02E8U) {
                    goto L_020D02E8;
                }
                // Covers 0x020D02A6 through 0x020D031B.
                if ((__t & ~(uint)1) - 0x020D02A6U < 0x76U) {
                    throw Recomp.JumpError("FUN_020D02A4", 0x020D030CU, __t);
                }
                uint __link = ctx.R14;
                Recomp.IndirectJump(ctx, __t);
                Recomp.TailJump(ctx, __link, __retTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((__t & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Leaf routine that stores the low 4 bits of R1 into bits 12-15 of the halfword at R0+4
        /// and keeps its other bits.
        /// </summary>
        public static void FUN_020D031C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D031CU);
            uint __retTarget = ctx.R14 & ~1U;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0300U, 2, true) + CPUTiming.FetchCycles(0x020D0320U, 8, true);
            Recomp.NoteBlock(ctx, 0x020D031CU);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D031CU);
            ctx.R3 = Loads.Halfword((ctx.R0 + 4));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D0330U);
            // Example: halfword 0x1234 and R1 = 5 give 0x0234 after the mask; 5 << 12 = 0x5000,
            // masked by 15 << 12 = 0xF000, stays 0x5000, so 0x5234 is stored. Higher bits of R1
            // are dropped by the mask.
            ctx.R2 = 0xFFFF0FFF;
            ctx.R3 = ctx.R3 & ctx.R2;
            ctx.R2 = ctx.R1 << 12;
            ctx.R1 = 15;
            uint __v1 = ctx.R1 << 12;
            // C takes bit 20 of 15, which is clear, so C ends false.
            ctx.C = (ctx.R1 & 0x100000) != 0;
            ctx.R1 = __v1;
            ctx.R1 = ctx.R1 & ctx.R2;
            uint __v2 = ctx.R1 | ctx.R3;
            ctx.N = (int)__v2 < 0;
            ctx.Z = __v2 == 0;
            ctx.R1 = __v2;
            Memory.Write16(ctx.R0 + 4, (ushort)ctx.R1);
            uint __t = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__t, (__t & 1) != 0);
            if ((__t & ~(uint)1) != __retTarget) {
                // Covers 0x020D031E through 0x020D0333.
                if ((__t & ~(uint)1) - 0x020D031EU < 0x16U) {
                    throw Recomp.JumpError("FUN_020D031C", 0x020D032EU, __t);
                }
                uint __link = ctx.R14;
                Recomp.IndirectJump(ctx, __t);
                Recomp.TailJump(ctx, __link, __retTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
