/*
 * Four ARM9 routines run on one shared RecompContext: they read and write its registers, flags and
 * emulated memory, and charge CPU time to Scheduler.Cycles as they go. FUN_0206C1C4 walks an array
 * of 48-byte records held by the object in R0 and calls FUN_0206A638 on each. It then passes the
 * array to FUN_02026CE8 and clears a word the object points to. FUN_0206C200 and FUN_0206C224 pick
 * a signed value from R1, call FUN_02026998 and then FUN_02026E04, and write two words into the
 * block left in R0. FUN_0206C248 walks a 76-byte-record list picked by index and ends with a call
 * to FUN_020339F4. Each routine has the same shape: resume dispatch, push, body, pop, then a check
 * of the popped return target.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes an object pointer in R0 and returns it unchanged in R0. Writes the constant
        /// 0x02100CB0 into the object's first word. Calls FUN_0206A638 once for each 48-byte record
        /// in the array at [R0+64], whose count is at [R0+68], then hands that array to
        /// FUN_02026CE8. Finally writes zero to the word whose address is stored at [R0+8].
        /// </summary>
        public static void FUN_0206C1C4(RecompContext ctx) {
            Recomp.NoteEntry(0x0206C1C4);
            // This is the return address with bit 0 cleared. The epilogue compares the popped
            // return target against it to tell a normal return from any other jump.
            var savedLR = ctx.R14 & ~1u;
            // When a resume is pending for one of this routine's call-return or loop addresses,
            // control re-enters at the matching label and skips the prologue, so no new frame is
            // pushed.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0206C1D4)) goto L0x0206C1D4;
                if (Recomp.TakePendingResume(0x0206C1E2)) goto L0x0206C1E2;
                if (Recomp.TakePendingResume(0x0206C1E4)) goto L0x0206C1E4;
                if (Recomp.TakePendingResume(0x0206C1F0)) goto L0x0206C1F0;
            }
            // Charges the fetch cost of the block, then lets pending scheduler events run once the
            // cycle count reaches NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C1C0, 8, true);
            Recomp.NoteBlock(ctx, 0x0206C1C4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206C1C4);
            // Pushes R3–R7 and LR as six words stored downward from SP-24, lowest register at the
            // lowest address, matching the pop order in the epilogue. The SequentialSaving credit
            // is taken off the cycle count for the burst.
            var __frSp163530 = ctx.R13;
            var __frp163530 = __frSp163530 - 24;
            Memory.Write32(__frp163530, ctx.R3);
            Memory.Write32(__frp163530 + 4, ctx.R4);
            Memory.Write32(__frp163530 + 8, ctx.R5);
            Memory.Write32(__frp163530 + 12, ctx.R6);
            Memory.Write32(__frp163530 + 16, ctx.R7);
            Memory.Write32(__frp163530 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__frp163530, 6, true);
            ctx.R13 = (__frSp163530 - 24);
            // R5 keeps the object pointer for the whole routine, because R0 is reused for
            // arguments and results.
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206C1FC);
            ctx.R0 = 0x02100CB0;
            // R4 is the loop index and starts at 0, R7 holds the zero passed as the second
            // argument, and R6 is the 48-byte record stride.
            ctx.R4 = 0;
            Memory.Write32(ctx.R5, ctx.R0);
            ctx.R7 = ctx.R4;
            ctx.R6 = 48;
            // Enters the loop at its test, so an empty array (count 0) makes no call to
            // FUN_0206A638.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C1E4, true);
            goto L0x0206C1E4;

          L0x0206C1D4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C1C0, 6, true) + CPUTiming.FetchCycles(0x0206C1E0, 1, true);
            Recomp.NoteBlock(ctx, 0x0206C1D4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206C1D4);
            // Computes the record address as [R5+64] + R4*48; for example, base 0x02200000 with R4
            // = 2 gives 0x02200060.
            ctx.R0 = ctx.R4;
            ctx.R1 = Loads.Word(ctx.R5 + 64);
            ctx.R0 = ctx.R6 * ctx.R0;
            ctx.R0 = ctx.R1 + ctx.R0;
            {
                // Copies R7 into R1 and sets flags as an add of zero would: N and Z follow the
                // value, while C and V come out clear.
                var a = ctx.R7;
                var b = 0u;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < a;
                ctx.V = (((a ^ res) & (b ^ res)) & 0x80000000) != 0;
                ctx.R1 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638, true);
            // Sets the return address 0x0206C1E2 with bit 0 set; the call is recorded as active
            // under the even address while FUN_0206A638 runs.
            ctx.R14 = 0x0206C1E3;
            Recomp.PushActiveCall(0x0206C1E2);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this frame is not the resume target, returns at once
            // without reaching the pop in the epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C1E2)) return;
          L0x0206C1E2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C1E0, 1, true);
            // The loop reads R4–R7 again after each call, so the callee must leave them as they
            // were.
            ctx.R4 = ctx.R4 + 1;
          L0x0206C1E4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C1E0, 3, true);
            ctx.R0 = Loads.Word(ctx.R5 + 68);
            {
                // Unsigned compare of the index against the count at [R5+68], which is reread on
                // each pass. C clear means R4 < count, so the loop continues; with count 3 the
                // body runs for R4 = 0, 1 and 2.
                var a = ctx.R4;
                var b = ctx.R0;
                var res = a - b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = a >= b;
                ctx.V = (((a ^ b) & (a ^ res)) & 0x80000000) != 0;
            }
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C1D4, true);
                goto L0x0206C1D4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C1E0, 3, true);
            // After the loop, the array base at [R5+64] goes to FUN_02026CE8, even when the count
            // was zero.
            ctx.R0 = Loads.Word(ctx.R5 + 64);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
            ctx.R14 = 0x0206C1F1;
            Recomp.PushActiveCall(0x0206C1F0);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C1F0)) return;
          L0x0206C1F0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206C1E0, 5, true);
            // [R5+8] holds an address, and the zero goes to the word at that address, not into the
            // object itself.
            ctx.R0 = Loads.Word(ctx.R5 + 8);
            ctx.R1 = 0;
            Memory.Write32(ctx.R0, ctx.R1);
            {
                // Places the object pointer in R0 as the return value, with flags set as for an
                // add of zero.
                var a = ctx.R5;
                var b = 0u;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < a;
                ctx.V = (((a ^ res) & (b ^ res)) & 0x80000000) != 0;
                ctx.R0 = res;
            }
            // Pops in the same layout as the push. The saved LR slot goes into a local, not a
            // register, so the return target can be checked before it is used.
            var __ldSp163630 = ctx.R13;
            var __ldad163630 = __ldSp163630;
            ctx.R3 = Memory.Read32(__ldad163630);
            ctx.R4 = Memory.Read32(__ldad163630 + 4);
            ctx.R5 = Memory.Read32(__ldad163630 + 8);
            ctx.R6 = Memory.Read32(__ldad163630 + 12);
            ctx.R7 = Memory.Read32(__ldad163630 + 16);
            var __ldT163630 = Memory.Read32(__ldad163630 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__ldad163630, 6, false);
            ctx.R13 = (__ldSp163630 + 24);
            Scheduler.Cycles += CPUTiming.JumpCycles(__ldT163630, (__ldT163630 & 1) != 0);
            // A popped target other than the caller's return address is routed here. The loop
            // labels are jumped to directly. Any other address inside this routine raises
            // JumpError: that range is 0x0206C1C6 to 0x0206C1FF, and the unsigned subtraction
            // wraps for lower addresses. An address outside runs as an indirect jump followed by a
            // tail return.
            if ((__ldT163630 & ~1u) != savedLR) {
                switch (__ldT163630 & ~1u) {
                    case 0x0206C1D4: goto L0x0206C1D4;
                    case 0x0206C1E4: goto L0x0206C1E4;
                    default:
                        if ((__ldT163630 & ~1u) - 0x0206C1C6 < 58) throw Recomp.JumpError(nameof(FUN_0206C1C4), 0x0206C1F8, __ldT163630);
                        var tailReturn = ctx.R14;
                        Recomp.IndirectJump(ctx, __ldT163630);
                        Recomp.TailJump(ctx, tailReturn, savedLR);
                        break;
                }
            }
            // CPSR bit 5 is rebuilt from bit 0 of the return address so the state on exit matches
            // the return address. All other bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__ldT163630 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Returns in R0 the result of FUN_02026998. The first argument comes from R1: 132 when R1
        /// is zero, otherwise ~131. FUN_02026998's result is kept in R4 while FUN_02026E04 runs.
        /// Then 132 and 1 are written to the two words at the address FUN_02026E04 left in R0.
        /// </summary>
        public static void FUN_0206C200(RecompContext ctx) {
            Recomp.NoteEntry(0x0206C200);
            var savedLR = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0206C20C)) goto L0x0206C20C;
                if (Recomp.TakePendingResume(0x0206C20E)) goto L0x0206C20E;
                if (Recomp.TakePendingResume(0x0206C212)) goto L0x0206C212;
                if (Recomp.TakePendingResume(0x0206C218)) goto L0x0206C218;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C200, 3, true);
            Recomp.NoteBlock(ctx, 0x0206C200);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206C200);
            // Pushes R4 and LR as two words, eight bytes below SP, matching the pop at the end.
            var __frSp163680 = ctx.R13;
            var __frp163680 = __frSp163680 - 8;
            Memory.Write32(__frp163680, ctx.R4);
            Memory.Write32(__frp163680 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__frp163680, 2, true);
            ctx.R13 = (__frSp163680 - 8);
            {
                // Compares R1 with zero; only Z drives the branch below, and N is left as it was.
                var a = ctx.R1;
                var b = 0u;
                var res = a - b;
                ctx.Z = res == 0;
                ctx.C = a >= b;
                ctx.V = (((a ^ b) & (a ^ res)) & 0x80000000) != 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C20C, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C200, 3, true);
                // ~131 is 0xFFFFFF7C, the two's complement of 132, so a nonzero R1 yields -132.
                ctx.R0 = 131;
                ctx.R0 = ~ctx.R0;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C20E, true);
                goto L0x0206C20E;
            }
          L0x0206C20C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C200, 1, true);
            ctx.R0 = 132;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
          L0x0206C20E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C200, 2, true);
            // Both paths meet here with R0 holding 132 or -132, and with R1 unchanged as the
            // second argument.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x0206C213;
            Recomp.PushActiveCall(0x0206C212);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C212)) return;
          L0x0206C212:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C200, 3, true);
            {
                // Parks FUN_02026998's result in R4 so it survives the next call and becomes the
                // return value.
                var a = ctx.R0;
                var b = 0u;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < a;
                ctx.V = (((a ^ res) & (b ^ res)) & 0x80000000) != 0;
                ctx.R4 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true);
            ctx.R14 = 0x0206C219;
            Recomp.PushActiveCall(0x0206C218);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C218)) return;
          L0x0206C218:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206C200, 4, true) + CPUTiming.FetchCycles(0x0206C220, 2, true);
            // R0 here is whatever FUN_02026E04 returned. The words at R0 and R0+4 receive 132 and
            // 1; the 132 is fixed even when -132 was passed earlier.
            ctx.R1 = 132;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 1;
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            {
                var a = ctx.R4;
                var b = 0u;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < a;
                ctx.V = (((a ^ res) & (b ^ res)) & 0x80000000) != 0;
                ctx.R0 = res;
            }
            var __ldSp163684 = ctx.R13;
            var __ldad163684 = __ldSp163684;
            ctx.R4 = Memory.Read32(__ldad163684);
            var __ldT163684 = Memory.Read32(__ldad163684 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__ldad163684, 2, false);
            ctx.R13 = (__ldSp163684 + 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(__ldT163684, (__ldT163684 & 1) != 0);
            // Routes the return as in FUN_0206C1C4, with addresses 0x0206C202 to 0x0206C223
            // counted as inside this routine.
            if ((__ldT163684 & ~1u) != savedLR) {
                switch (__ldT163684 & ~1u) {
                    case 0x0206C20C: goto L0x0206C20C;
                    case 0x0206C20E: goto L0x0206C20E;
                    default:
                        if ((__ldT163684 & ~1u) - 0x0206C202 < 34) throw Recomp.JumpError(nameof(FUN_0206C200), 0x0206C222, __ldT163684);
                        var tailReturn = ctx.R14;
                        Recomp.IndirectJump(ctx, __ldT163684);
                        Recomp.TailJump(ctx, tailReturn, savedLR);
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__ldT163684 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Same shape as FUN_0206C200 with 184 in place of 132. A zero R1 passes 184 to
        /// FUN_02026998, and a nonzero R1 passes -184. The block from FUN_02026E04 gets 184 and 1,
        /// and R0 returns the FUN_02026998 result.
        /// </summary>
        public static void FUN_0206C224(RecompContext ctx) {
            Recomp.NoteEntry(0x0206C224);
            var savedLR = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0206C230)) goto L0x0206C230;
                if (Recomp.TakePendingResume(0x0206C232)) goto L0x0206C232;
                if (Recomp.TakePendingResume(0x0206C236)) goto L0x0206C236;
                if (Recomp.TakePendingResume(0x0206C23C)) goto L0x0206C23C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C220, 3, true);
            Recomp.NoteBlock(ctx, 0x0206C224);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206C224);
            var __frSp163704 = ctx.R13;
            var __frp163704 = __frSp163704 - 8;
            Memory.Write32(__frp163704, ctx.R4);
            Memory.Write32(__frp163704 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__frp163704, 2, true);
            ctx.R13 = (__frSp163704 - 8);
            {
                var a = ctx.R1;
                var b = 0u;
                var res = a - b;
                ctx.Z = res == 0;
                ctx.C = a >= b;
                ctx.V = (((a ^ b) & (a ^ res)) & 0x80000000) != 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C230, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C220, 3, true);
                // ~183 is 0xFFFFFF48, which is -184 as a signed value.
                ctx.R0 = 183;
                ctx.R0 = ~ctx.R0;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C232, true);
                goto L0x0206C232;
            }
          L0x0206C230:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C220, 1, true);
            ctx.R0 = 184;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
          L0x0206C232:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C220, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x0206C237;
            Recomp.PushActiveCall(0x0206C236);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C236)) return;
          L0x0206C236:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C220, 3, true);
            {
                var a = ctx.R0;
                var b = 0u;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < a;
                ctx.V = (((a ^ res) & (b ^ res)) & 0x80000000) != 0;
                ctx.R4 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true);
            // Sets the return address 0x0206C23C with bit 0 set, as at the earlier calls.
            ctx.R14 = 0x0206C23d;
            Recomp.PushActiveCall(0x0206C23C);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C23C)) return;
          L0x0206C23C:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206C220, 2, true) + CPUTiming.FetchCycles(0x0206C240, 4, true);
            // Writes 184 and 1 into the two words at the address FUN_02026E04 left in R0. R4 then
            // supplies the FUN_02026998 result as the return value.
            ctx.R1 = 184;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 1;
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            {
                var a = ctx.R4;
                var b = 0u;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < a;
                ctx.V = (((a ^ res) & (b ^ res)) & 0x80000000) != 0;
                ctx.R0 = res;
            }
            var __ldSp163708 = ctx.R13;
            var __ldad163708 = __ldSp163708;
            ctx.R4 = Memory.Read32(__ldad163708);
            var __ldT163708 = Memory.Read32(__ldad163708 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__ldad163708, 2, false);
            ctx.R13 = (__ldSp163708 + 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(__ldT163708, (__ldT163708 & 1) != 0);
            // Routes the return as in the routines above; addresses 0x0206C226 to 0x0206C247 count
            // as inside this routine.
            if ((__ldT163708 & ~1u) != savedLR) {
                switch (__ldT163708 & ~1u) {
                    case 0x0206C230: goto L0x0206C230;
                    case 0x0206C232: goto L0x0206C232;
                    default:
                        if ((__ldT163708 & ~1u) - 0x0206C226 < 34) throw Recomp.JumpError(nameof(FUN_0206C224), 0x0206C246, __ldT163708);
                        var tailReturn = ctx.R14;
                        Recomp.IndirectJump(ctx, __ldT163708);
                        Recomp.TailJump(ctx, tailReturn, savedLR);
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__ldT163708 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Takes an index in R0 and reads a list address from the table word at 0x02100834 +
        /// index*4. Walks that list's 76-byte records, calling FUN_020236B4 with each record and
        /// 0x0219E228, until a record's word at offset 4 is zero. Then calls FUN_020339F4 with
        /// 0x0219E228 and 0. R0 on return is whatever FUN_020339F4 left.
        /// </summary>
        public static void FUN_0206C248(RecompContext ctx) {
            Recomp.NoteEntry(0x0206C248);
            var savedLR = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0206C254)) goto L0x0206C254;
                if (Recomp.TakePendingResume(0x0206C25C)) goto L0x0206C25C;
                if (Recomp.TakePendingResume(0x0206C25E)) goto L0x0206C25E;
                if (Recomp.TakePendingResume(0x0206C26C)) goto L0x0206C26C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C240, 6, true);
            Recomp.NoteBlock(ctx, 0x0206C248);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206C248);
            // Pushes R3, R4, R5 and LR as four words, sixteen bytes below SP, matching the pop at
            // the end.
            var __frSp163754 = ctx.R13;
            var __frp163754 = __frSp163754 - 16;
            Memory.Write32(__frp163754, ctx.R3);
            Memory.Write32(__frp163754 + 4, ctx.R4);
            Memory.Write32(__frp163754 + 8, ctx.R5);
            Memory.Write32(__frp163754 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__frp163754, 4, true);
            ctx.R13 = (__frSp163754 - 16);
            // Scales the index to a word offset; for example, index 2 reads the table word at
            // 0x02100834 + 8 = 0x0210083C into R5.
            ctx.R1 = ctx.R0 << 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206C270);
            ctx.R0 = 0x02100834;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206C274);
            // R4 holds the second argument for every FUN_020236B4 call, and R5 the current record,
            // so both must survive each call.
            ctx.R4 = 0x0219E228;
            ctx.R5 = Loads.Word(ctx.R0 + ctx.R1);
            // Jumps to the test first, so a list whose first record already has zero at offset 4
            // makes no FUN_020236B4 calls.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C25E, true);
            goto L0x0206C25E;

          L0x0206C254:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C240, 4, true);
            Recomp.NoteBlock(ctx, 0x0206C254);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206C254);
            ctx.R0 = ctx.R5;
            {
                var a = ctx.R4;
                var b = 0u;
                var res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < a;
                ctx.V = (((a ^ res) & (b ^ res)) & 0x80000000) != 0;
                ctx.R1 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020236B4, true);
            ctx.R14 = 0x0206C25D;
            Recomp.PushActiveCall(0x0206C25C);
            Funcs.FUN_020236B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C25C)) return;
          L0x0206C25C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C240, 1, true);
            // Steps to the next record. Record k of the list sits at start + k*76; for example, k
            // = 3 is at start + 228.
            ctx.R5 = ctx.R5 + 76;
          L0x0206C25E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C240, 1, true) + CPUTiming.FetchCycles(0x0206C260, 2, true);
            ctx.R0 = Loads.Word(ctx.R5 + 4);
            {
                // Compares the word at R5+4 with zero. A nonzero value sends control back to the
                // call, so the walk stops only at the first record whose offset-4 word is zero.
                var a = ctx.R0;
                var b = 0u;
                var res = a - b;
                ctx.Z = res == 0;
                ctx.C = a >= b;
                ctx.V = (((a ^ b) & (a ^ res)) & 0x80000000) != 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C254, true);
                goto L0x0206C254;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206C260, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206C274);
            // Loads the same constant held in R4 again, as FUN_020339F4's first argument. The MOVS
            // of zero into R1 sets Z and clears N before the call.
            ctx.R0 = 0x0219E228;
            ctx.R1 = 0;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020339F4, true);
            ctx.R14 = 0x0206C26D;
            Recomp.PushActiveCall(0x0206C26C);
            Funcs.FUN_020339F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206C26C)) return;
          L0x0206C26C:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206C260, 1, true);
            var __ldSp163855 = ctx.R13;
            var __ldad163855 = __ldSp163855;
            ctx.R3 = Memory.Read32(__ldad163855);
            ctx.R4 = Memory.Read32(__ldad163855 + 4);
            ctx.R5 = Memory.Read32(__ldad163855 + 8);
            var __ldT163855 = Memory.Read32(__ldad163855 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__ldad163855, 4, false);
            ctx.R13 = (__ldSp163855 + 16);
            Scheduler.Cycles += CPUTiming.JumpCycles(__ldT163855, (__ldT163855 & 1) != 0);
            // Routes the return as above; addresses 0x0206C24A to 0x0206C277 count as inside this
            // routine.
            if ((__ldT163855 & ~1u) != savedLR) {
                switch (__ldT163855 & ~1u) {
                    case 0x0206C254: goto L0x0206C254;
                    case 0x0206C25E: goto L0x0206C25E;
                    default:
                        if ((__ldT163855 & ~1u) - 0x0206C24A < 46) throw Recomp.JumpError(nameof(FUN_0206C248), 0x0206C26C, __ldT163855);
                        var tailReturn = ctx.R14;
                        Recomp.IndirectJump(ctx, __ldT163855);
                        Recomp.TailJump(ctx, tailReturn, savedLR);
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__ldT163855 & 1) << 5), 0xFF);
        }
    }
}
