/*
 * Builds a data block around the pointer that FUN_02020A60 returns and returns 1 in R0 on success.
 * FUN_02020A60 is called with the caller's R1, the caller's R2 plus 20, the Thumb code address
 * 0x0201fe49 and a zero. If that pointer is nonzero, three of its words are filled, FUN_02020994
 * is called on pointer+20, and then FUN_0201AE24 is called with an address derived from the first
 * argument. If either of the first two calls returns zero, the function exits at once with R0 = 0.
 * Every exit pops the same 24-byte frame of R3-R7 and LR that the prologue pushed.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0201F87C(RecompContext ctx) {
            Recomp.NoteEntry(0x0201f87c);
            // ret is the caller's return address with the Thumb bit cleared; each exit compares
            // the popped return address against it to choose between a plain return and a jump
            // elsewhere.
            uint ret = ctx.R14 & ~1u;
            // When an unwound call below is being resumed, control jumps straight to the label
            // after that call. This skips the prologue and reuses the frame already on the guest
            // stack.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0201f894)) goto L_0201f894;
                if (Recomp.TakePendingResume(0x0201f89c)) goto L_0201f89c;
                if (Recomp.TakePendingResume(0x0201f8aa)) goto L_0201f8aa;
                if (Recomp.TakePendingResume(0x0201f8b2)) goto L_0201f8b2;
                if (Recomp.TakePendingResume(0x0201f8c4)) goto L_0201f8c4;
            }
            // Cycles are charged before anything else, so due scheduler events run before any
            // guest state changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f860, 2, true) + CPUTiming.FetchCycles(0x0201f880, 10, true);
            Recomp.NoteBlock(ctx, 0x0201f87c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201f87c);
            // Stores R3-R7 and LR as six consecutive words below SP, lowest register first, and
            // lowers SP only after the stores. For example, SP 0x02100000 gives a frame at
            // 0x020fffe8, with LR at 0x020ffffc.
            uint sp = ctx.R13; uint ea = sp - 24u;
            Memory.Write32(ea, ctx.R3);
            Memory.Write32(ea + 4, ctx.R4);
            Memory.Write32(ea + 8, ctx.R5);
            Memory.Write32(ea + 12, ctx.R6);
            Memory.Write32(ea + 16, ctx.R7);
            Memory.Write32(ea + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 6, true);
            ctx.R13 = sp - 24u;
            // Shuffles the arguments: R5 keeps the first argument and R6 the third for later, R0
            // takes the second and R1 the third. R7 holds a zero that is used for the stores and
            // the failure result below.
            ctx.R6 = ctx.R2;
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R1;
            ctx.R1 = ctx.R6;
            ctx.R7 = 0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201f8c8);
            // The value comes from the literal word at 0x0201f8c8; its set low bit marks a Thumb
            // code address.
            ctx.R2 = 0x0201fe49;
            // R1 becomes the third argument + 0x14, with C and V set the way an ADDS sets them.
            uint op0 = ctx.R1, op1 = 0x14u, res2 = op0 + op1;
            ctx.C = res2 < op0;
            ctx.V = ((op0 ^ res2) & (op1 ^ res2)) >> 31 != 0u;
            ctx.R1 = res2;
            uint result3 = 0u;
            ctx.N = (result3 >> 31) != 0u;
            ctx.Z = result3 == 0u;
            ctx.R3 = result3;
            // Writes zero over the stack slot holding the saved R3, so every exit pops R3 back as
            // 0 rather than the caller's value.
            Memory.Write32(ctx.R13, ctx.R7);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020a60, true);
            // LR points just past the call with bit 0 set, so the callee returns in Thumb state;
            // PushActiveCall records this call site for unwinding.
            ctx.R14 = 0x0201f895;
            Recomp.PushActiveCall(0x0201f894);
            Funcs.FUN_02020A60(ctx);
            Recomp.PopActiveCall();
            // If the callee began an unwind that does not resolve at this call site, return at
            // once and leave the frame for the resumed path.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201f894)) return;
            L_0201f894:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f880, 2, true);
            // R4 keeps the returned pointer for the rest of the function; a zero result takes the
            // failure exit.
            uint result2 = ctx.R0; ctx.Z = result2 == 0u; ctx.R4 = result2;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201f89c, true);
            } else {
                // Failure exit: R0 takes R7, the zero set at entry, before R7 itself is restored
                // from the frame.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0201f880, 2, true);
                uint op5 = ctx.R7, op6 = 0x0u, res7 = op5 + op6;
                ctx.N = (res7 >> 31) != 0u; ctx.Z = res7 == 0u; ctx.C = res7 < op5;
                ctx.V = ((op5 ^ res7) & (op6 ^ res7)) >> 31 != 0u;
                ctx.R0 = res7;
                uint addr8 = ctx.R13;
                ctx.R3 = Memory.Read32(addr8); ctx.R4 = Memory.Read32(addr8 + 4); ctx.R5 = Memory.Read32(addr8 + 8);
                ctx.R6 = Memory.Read32(addr8 + 12); ctx.R7 = Memory.Read32(addr8 + 16);
                // The saved LR is read last, and SP rises by 24 to undo the push.
                uint addr9 = Memory.Read32(addr8 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr8, 6, false);
                ctx.R13 = addr8 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(addr9, (addr9 & 1u) != 0);
                // A popped address equal to ret is a normal return. One matching an internal label
                // resumes there. Any other address in 0x0201f87e..0x0201f8cf lands mid-function
                // without a label and raises JumpError; for example, 0x0201f8a0 - 0x0201f87e = 34,
                // which is within 81. Addresses outside that range go through IndirectJump and
                // then TailJump toward ret.
                if ((addr9 & ~1u) != ret) {
                    switch (addr9 & ~1u) {
                        case 0x0201f89c: goto L_0201f89c;
                        case 0x0201f8b2: goto L_0201f8b2;
                    }
                    if ((addr9 & ~1u) - 0x0201f87eu <= 81u) throw Recomp.JumpError(nameof(FUN_0201F87C), 0x0201f89a, addr9);
                    uint saved = ctx.R14; Recomp.IndirectJump(ctx, addr9); Recomp.TailJump(ctx, saved, ret);
                }
                // CPSR bit 5 is the Thumb flag. It takes bit 0 of the return address so the
                // execution state matches the return target.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((addr9 & 1u) << 5), 0xff);
                return;
            }
            L_0201f89c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f880, 2, true) + CPUTiming.FetchCycles(0x0201f8a0, 5, true);
            // R0 still equals R4 here, so R4+20 and the third argument are passed to FUN_02020994.
            // Before the call, zeros go to R4+8 and R4+12 and the first argument to R4+16.
            Memory.Write32(ctx.R4 + 12, ctx.R7);
            Memory.Write32(ctx.R4 + 16, ctx.R5);
            ctx.R0 = ctx.R0 + 20u;
            uint op10 = ctx.R6, op11 = 0x0u, res12 = op10 + op11;
            ctx.N = (res12 >> 31) != 0u; ctx.Z = res12 == 0u; ctx.C = res12 < op10;
            ctx.V = ((op10 ^ res12) & (op11 ^ res12)) >> 31 != 0u;
            ctx.R1 = res12;
            Memory.Write32(ctx.R4 + 8, ctx.R7);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020994, true);
            ctx.R14 = 0x0201f8ab;
            Recomp.PushActiveCall(0x0201f8aa);
            Funcs.FUN_02020994(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201f8aa)) return;
            L_0201f8aa:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f8a0, 2, true);
            // A zero from FUN_02020994 takes the same zero-returning exit as the first call.
            uint result13 = ctx.R0; ctx.Z = result13 == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201f8b2, true);
            } else {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0201f8a0, 2, true);
                uint op17 = ctx.R7, op18 = 0x0u, res19 = op17 + op18;
                ctx.N = (res19 >> 31) != 0u; ctx.Z = res19 == 0u; ctx.C = res19 < op17;
                ctx.V = ((op17 ^ res19) & (op18 ^ res19)) >> 31 != 0u;
                ctx.R0 = res19;
                uint addr20 = ctx.R13;
                ctx.R3 = Memory.Read32(addr20); ctx.R4 = Memory.Read32(addr20 + 4); ctx.R5 = Memory.Read32(addr20 + 8);
                ctx.R6 = Memory.Read32(addr20 + 12); ctx.R7 = Memory.Read32(addr20 + 16);
                uint addr21 = Memory.Read32(addr20 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr20, 6, false);
                ctx.R13 = addr20 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(addr21, (addr21 & 1u) != 0);
                if ((addr21 & ~1u) != ret) {
                    switch (addr21 & ~1u) {
                        case 0x0201f89c: goto L_0201f89c;
                        case 0x0201f8b2: goto L_0201f8b2;
                    }
                    // Same dispatch as the first exit; only the fault address reported by
                    // JumpError differs.
                    if ((addr21 & ~1u) - 0x0201f87eu <= 81u) throw Recomp.JumpError(nameof(FUN_0201F87C), 0x0201f8b0, addr21);
                    uint saved = ctx.R14; Recomp.IndirectJump(ctx, addr21); Recomp.TailJump(ctx, saved, ret);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((addr21 & 1u) << 5), 0xff);
                return;
            }
            L_0201f8b2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f8a0, 7, true) + CPUTiming.FetchCycles(0x0201f8c0, 2, true);
            // Overwrites the zero at R4+8 with FUN_02020994's nonzero result.
            Memory.Write32(ctx.R4 + 8, ctx.R0);
            ctx.R0 = 0x24u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201f8cc);
            ctx.R1 = 0x0211f460;
            // Computes R0 = 0x0211f460 + first argument × 0x24 + 12, with uint wraparound; for
            // example, an argument of 3 gives 0x0211f460 + 0x6C + 0x0C = 0x0211f4d8. R1 then
            // receives R4.
            uint result22 = ctx.R5 * ctx.R0; ctx.R0 = result22;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R0 = ctx.R0 + 12u;
            uint op23 = ctx.R4, op24 = 0x0u, res25 = op23 + op24;
            ctx.N = (res25 >> 31) != 0u; ctx.Z = res25 == 0u; ctx.C = res25 < op23;
            ctx.V = ((op23 ^ res25) & (op24 ^ res25)) >> 31 != 0u;
            ctx.R1 = res25;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ae24, true);
            ctx.R14 = 0x0201f8c5;
            Recomp.PushActiveCall(0x0201f8c4);
            Funcs.FUN_0201AE24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201f8c4)) return;
            L_0201f8c4:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0201f8c0, 2, true);
            // Success path: R0 = 1 with N and Z cleared, then the frame is popped exactly as on
            // the failure exits.
            uint result26 = 0x1u; ctx.N = (result26 >> 31) != 0u; ctx.Z = result26 == 0u;
            ctx.R0 = result26;
            uint addr27 = ctx.R13;
            ctx.R3 = Memory.Read32(addr27); ctx.R4 = Memory.Read32(addr27 + 4); ctx.R5 = Memory.Read32(addr27 + 8);
            ctx.R6 = Memory.Read32(addr27 + 12); ctx.R7 = Memory.Read32(addr27 + 16);
            uint addr28 = Memory.Read32(addr27 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr27, 6, false);
            ctx.R13 = addr27 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(addr28, (addr28 & 1u) != 0);
            if ((addr28 & ~1u) != ret) {
                switch (addr28 & ~1u) {
                    case 0x0201f89c: goto L_0201f89c;
                    case 0x0201f8b2: goto L_0201f8b2;
                }
                // A mid-function target raises JumpError with this exit's own fault address.
                if ((addr28 & ~1u) - 0x0201f87eu <= 81u) throw Recomp.JumpError(nameof(FUN_0201F87C), 0x0201f8c6, addr28);
                uint saved = ctx.R14; Recomp.IndirectJump(ctx, addr28); Recomp.TailJump(ctx, saved, ret);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((addr28 & 1u) << 5), 0xff);
        }
    }
}
