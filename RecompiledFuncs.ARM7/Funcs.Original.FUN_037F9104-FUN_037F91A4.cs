/*
 * Runs two ARM7 routines translated to C#, working on the RecompContext registers, guest memory
 * and the shared Scheduler cycle counter. FUN_037F9104 takes a new halfword state in R0 and
 * compares it with the halfword at offset 0x34C of a structure reached through the pointer stored
 * at 0x37F919C. When the two differ, it runs exit work if the old value was 0x40, runs entry work
 * chosen by the new value (0, 0x10 or 0x40), and then stores the new value. FUN_037F91A4
 * repeatedly ANDs two adjacent halfwords and calls one handler per set bit until the AND is zero,
 * then sets bit 24 of a word. Both share the same scaffolding: resume jumps on entry, cycle
 * charging with event polling, a four-register push/pop frame, and a return step that can re-enter
 * the routine or forward elsewhere.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects the requested state in R0. If it already matches the stored halfword, the
        /// routine returns with memory unchanged. R3, R4, R5 and R14 are restored from the 16-byte
        /// frame on every path that reaches the epilogue.
        /// </summary>
        public static void FUN_037F9104(RecompContext ctx)
        {
            Recomp.NoteEntry(0x37F9104);
            // The caller's return address with the Thumb bit cleared. The epilogue compares the
            // popped R14 against it to tell a plain return from a redirected one.
            var __ret = ctx.R14 & ~1u;
            // When an unwound call chain is being resumed, the matching TakePendingResume jumps
            // straight to the label at that guest address, skipping the prologue. The frame set up
            // earlier is still on the guest stack, so the epilogue pops it as usual.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x37F9138)) goto L0;
                if (Recomp.TakePendingResume(0x37F9154)) goto L1;
                if (Recomp.TakePendingResume(0x37F9158)) goto L2;
                if (Recomp.TakePendingResume(0x37F915C)) goto L3;
                if (Recomp.TakePendingResume(0x37F916C)) goto L4;
                if (Recomp.TakePendingResume(0x37F9170)) goto L5;
                if (Recomp.TakePendingResume(0x37F9174)) goto L6;
                if (Recomp.TakePendingResume(0x37F9184)) goto L7;
                if (Recomp.TakePendingResume(0x37F9190)) goto L8;
                if (Recomp.TakePendingResume(0x37F9194)) goto L9;
            }
            // Charges the block's base cost first. HandleEvents is polled only once the counter
            // reaches the next scheduled event.
            Scheduler.Cycles += 22L;
            Recomp.NoteBlock(ctx, 0x37F9104);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x37F9104); }
            ctx.R13 = ctx.R13 - 16u;
            Memory.Write32(ctx.R13 + 0u, ctx.R3);
            Memory.Write32(ctx.R13 + 4u, ctx.R4);
            Memory.Write32(ctx.R13 + 8u, ctx.R5);
            Memory.Write32(ctx.R13 + 12u, ctx.R14);
            // Refunds the sequential-access saving for the four-word store, so the block total
            // reflects a burst transfer.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4);
            // R1 becomes a pointer read through the address held at 0x37F919C. R4 then points
            // 0x344 bytes into that structure, so R4+8 (offset 0x34C) holds the current state and
            // R4+12 holds a second halfword tested in the 0x40 path.
            ctx.R1 = Loads.Word(0x37F919C);
            // R5 keeps the requested state across the calls below and is written back at L8.
            ctx.R5 = ctx.R0;
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R4 = ctx.R1 + 0x344u;
            ctx.R0 = Loads.Halfword(ctx.R4 + 8u);
            // Flag computation of a CMP. Only Z is consumed here. Example: stored 0x10, requested
            // 0x10 gives Z set and a direct jump to the epilogue.
            ctx.N = (int)(ctx.R0 - ctx.R5) < 0; ctx.Z = ctx.R0 == ctx.R5; ctx.C = ctx.R0 >= ctx.R5; ctx.V = (int)((ctx.R0 ^ ctx.R5) & (ctx.R0 ^ (ctx.R0 - ctx.R5))) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4L;
                goto L9;
            }
            Scheduler.Cycles += 4L;
            // Exit step: only when the old state is 0x40 is FUN_037FDE80 called, with R0 = R1 +
            // 0x638 (0x238 + 0x400, split into two adds).
            ctx.N = (int)(ctx.R0 - 0x40u) < 0; ctx.Z = ctx.R0 == 0x40u; ctx.C = ctx.R0 >= 0x40u; ctx.V = (int)((ctx.R0 ^ 0x40u) & (ctx.R0 ^ (ctx.R0 - 0x40u))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4L;
            }
            else
            {
                Scheduler.Cycles += 6L;
                ctx.R0 = ctx.R1 + 0x238u;
                ctx.R0 = ctx.R0 + 0x400u;
                Scheduler.Cycles += 4L;
                // R14 is set to the guest return address before the call. If the callee starts
                // unwinding and TryResumeAt cannot resume here, this routine returns immediately
                // and leaves the frame as it is.
                ctx.R14 = 0x37F9138u;
                Recomp.PushActiveCall(0x37F9138u);
                Funcs.FUN_037FDE80(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37F9138u)) { return; }
            }
            L0:
            Scheduler.Cycles += 4L;
            // Entry step, selected by the new state: 0 falls through to L1, 0x10 goes to L3, 0x40
            // goes to L6, and anything else goes straight to L8. There it is stored with no
            // further calls.
            ctx.N = (int)(ctx.R5 - 0u) < 0; ctx.Z = ctx.R5 == 0u; ctx.C = ctx.R5 >= 0u; ctx.V = (int)((ctx.R5 ^ 0u) & (ctx.R5 ^ (ctx.R5 - 0u))) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4L;
            }
            else
            {
                Scheduler.Cycles += 4L;
                ctx.N = (int)(ctx.R5 - 0x10u) < 0; ctx.Z = ctx.R5 == 0x10u; ctx.C = ctx.R5 >= 0x10u; ctx.V = (int)((ctx.R5 ^ 0x10u) & (ctx.R5 ^ (ctx.R5 - 0x10u))) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                    goto L3;
                }
                Scheduler.Cycles += 4L;
                ctx.N = (int)(ctx.R5 - 0x40u) < 0; ctx.Z = ctx.R5 == 0x40u; ctx.C = ctx.R5 >= 0x40u; ctx.V = (int)((ctx.R5 ^ 0x40u) & (ctx.R5 ^ (ctx.R5 - 0x40u))) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                    goto L6;
                }
                // Both costs of the skipped path are charged before the branch to L8.
                Scheduler.Cycles += 2L;
                Scheduler.Cycles += 4L;
                goto L8;
            }
            // New state 0: calls FUN_027EA898, then joins the common store at L8.
            L1:
            Scheduler.Cycles += 2L;
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x37F9158u;
            Recomp.PushActiveCall(0x37F9158u);
            Funcs.FUN_027EA898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37F9158u)) { return; }
            L2:
            Scheduler.Cycles += 2L;
            Scheduler.Cycles += 4L;
            goto L8;
            // New state 0x10: writes halfword 0 to the address held at 0x37F91A0, then calls
            // FUN_037F9068 and FUN_027EA910 in that order before storing.
            L3:
            Scheduler.Cycles += 10L;
            ctx.R0 = Loads.Word(0x37F91A0);
            ctx.R1 = 0u;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x37F916Cu;
            Recomp.PushActiveCall(0x37F916Cu);
            Funcs.FUN_037F9068(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37F916Cu)) { return; }
            L4:
            Scheduler.Cycles += 2L;
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x37F9170u;
            Recomp.PushActiveCall(0x37F9170u);
            Funcs.FUN_027EA910(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37F9170u)) { return; }
            L5:
            Scheduler.Cycles += 2L;
            Scheduler.Cycles += 4L;
            goto L8;
            // New state 0x40: FUN_027EAA70 runs only when the halfword at R4+12 equals 2.
            // FUN_027EB52C runs in either case.
            L6:
            Scheduler.Cycles += 8L;
            ctx.R0 = Loads.Halfword(ctx.R4 + 12u);
            ctx.N = (int)(ctx.R0 - 2u) < 0; ctx.Z = ctx.R0 == 2u; ctx.C = ctx.R0 >= 2u; ctx.V = (int)((ctx.R0 ^ 2u) & (ctx.R0 ^ (ctx.R0 - 2u))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4L;
            }
            else
            {
                Scheduler.Cycles += 2L;
                Scheduler.Cycles += 22L;
                ctx.R14 = 0x37F9184u;
                Recomp.PushActiveCall(0x37F9184u);
                Funcs.FUN_027EAA70(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37F9184u)) { return; }
            }
            L7:
            Scheduler.Cycles += 8L;
            // Arguments for FUN_027EB52C: R1 is the word held at 0x37F91A4 and R0 is 0x64 (100).
            ctx.R1 = Loads.Word(0x37F91A4);
            ctx.R0 = 0x64u;
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x37F9190u;
            Recomp.PushActiveCall(0x37F9190u);
            Funcs.FUN_027EB52C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37F9190u)) { return; }
            // Commits the requested state as a halfword. The paths that reach this point always do
            // so after their entry calls, so the stored value changes only once the work for it
            // has run.
            L8:
            Scheduler.Cycles += 2L;
            Memory.Write16(ctx.R4 + 8u, (ushort)ctx.R5);
            L9:
            Scheduler.Cycles += 6L;
            ctx.R3 = Memory.Read32(ctx.R13 + 0u);
            ctx.R4 = Memory.Read32(ctx.R13 + 4u);
            ctx.R5 = Memory.Read32(ctx.R13 + 8u);
            ctx.R14 = Memory.Read32(ctx.R13 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4);
            ctx.R13 = ctx.R13 + 16u;
            // Charges branch cost using the popped return address and whether its Thumb bit is
            // set.
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1u) != 0u);
            var __target = ctx.R14 & ~1u;
            // A popped return address that differs from the entry R14 means the stack was changed.
            // Known addresses inside this routine re-enter at their label. Example: a target of
            // 0x37F9150 gives 0x37F9150 - 0x37F9106 = 0x4A < 0x96 with no label, so JumpError is
            // thrown. A target of 0x37F9000 wraps to a large unsigned value and is forwarded
            // through IndirectJump.
            if (__target != __ret)
            {
                switch (__target)
                {
                    case 0x37F9138: goto L0;
                    case 0x37F9154: goto L1;
                    case 0x37F915C: goto L3;
                    case 0x37F9174: goto L6;
                    case 0x37F9184: goto L7;
                    case 0x37F9190: goto L8;
                    case 0x37F9194: goto L9;
                    default:
                        if (__target - 0x37F9106u < 0x96u) throw Recomp.JumpError("FUN_037F9104", 0x37F9198u, ctx.R14);
                        // IndirectJump runs the foreign target. TailJump then receives both the
                        // redirected and the original return address.
                        var __retTail = ctx.R14;
                        Recomp.IndirectJump(ctx, ctx.R14);
                        Recomp.TailJump(ctx, __retTail, __ret);
                        break;
                }
            }
            // Copies bit 0 of the return address into CPSR bit 5 (the Thumb state bit), as an ARM
            // BX return does.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }
        /// <summary>
        /// Loops over a pending-bit set with no argument. It preserves R4, R5 and R6 through a
        /// 16-byte frame and keeps R5 as the base address and R4 as the constant 1 for the whole
        /// loop.
        /// </summary>
        public static void FUN_037F91A4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x37F91A4);
            var __ret = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x37F91B4)) goto L0;
                if (Recomp.TakePendingResume(0x37F91D0)) goto L1;
                if (Recomp.TakePendingResume(0x37F91DC)) goto L2;
                if (Recomp.TakePendingResume(0x37F91E8)) goto L3;
                if (Recomp.TakePendingResume(0x37F91F4)) goto L4;
                if (Recomp.TakePendingResume(0x37F9200)) goto L5;
                if (Recomp.TakePendingResume(0x37F920C)) goto L6;
                if (Recomp.TakePendingResume(0x37F9218)) goto L7;
                if (Recomp.TakePendingResume(0x37F9224)) goto L8;
                if (Recomp.TakePendingResume(0x37F9230)) goto L9;
                if (Recomp.TakePendingResume(0x37F923C)) goto L10;
                if (Recomp.TakePendingResume(0x37F9248)) goto L11;
                if (Recomp.TakePendingResume(0x37F9258)) goto L12;
                if (Recomp.TakePendingResume(0x37F925C)) goto L13;
            }
            Scheduler.Cycles += 10L;
            Recomp.NoteBlock(ctx, 0x37F91A4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x37F91A4); }
            // Conditional subtract that depends on the Z flag left by the caller. It writes R11
            // and updates only C and V, leaving N and Z untouched.
            if (ctx.Z)
            {
                ctx.C = 0x32000000u >= ctx.R14; ctx.V = (int)((0x32000000u ^ ctx.R14) & (0x32000000u ^ (0x32000000u - ctx.R14))) < 0;
                ctx.R11 = 0x32000000u - ctx.R14;
            }
            ctx.R13 = ctx.R13 - 16u;
            Memory.Write32(ctx.R13 + 0u, ctx.R4);
            Memory.Write32(ctx.R13 + 4u, ctx.R5);
            Memory.Write32(ctx.R13 + 8u, ctx.R6);
            Memory.Write32(ctx.R13 + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4);
            // R5 is the address held at 0x37F9274. The two halfwords at R5 and R5+2 are re-read on
            // every pass.
            ctx.R5 = Loads.Word(0x37F9274);
            ctx.R4 = 1u;
            L0:
            Scheduler.Cycles += 12L;
            Recomp.NoteBlock(ctx, 0x37F91B4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x37F91B4); }
            // R6 is the AND of the two halfwords, so a bit counts only when it is set in both.
            // Example: 0x00C1 and 0x0081 give 0x0081, so FUN_037FA0EC (0x80) and FUN_037F9B20
            // (0x1) run in this pass.
            ctx.R1 = Loads.Halfword(ctx.R5);
            ctx.R0 = Loads.Halfword(ctx.R5 + 2u);
            ctx.R6 = ctx.R1 & ctx.R0;
            ctx.N = (int)ctx.R6 < 0; ctx.Z = ctx.R6 == 0u;
            // The loop exits only when the AND is zero. Any nonzero result runs one full pass and
            // then re-reads the halfwords.
            if (ctx.Z)
            {
                Scheduler.Cycles += 4L;
                goto L13;
            }
            Scheduler.Cycles += 4L;
            // Bits are tested in a fixed order: 0x80, 0x40, 0x8000, 0x4000, 0x2000, 0x800, 0x8,
            // 0x4, 0x1, 0x30, 0x2 and 0x1000. Every test in a pass uses the R6 snapshot taken at
            // L0, not a fresh read.
            ctx.N = (int)(ctx.R6 & 0x80u) < 0; ctx.Z = (ctx.R6 & 0x80u) == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4L;
            }
            else
            {
                Scheduler.Cycles += 2L;
                Scheduler.Cycles += 4L;
                ctx.R14 = 0x37F91D0u;
                Recomp.PushActiveCall(0x37F91D0u);
                Funcs.FUN_037FA0EC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37F91D0u)) { return; }
            }
            L1:
            Scheduler.Cycles += 4L;
            ctx.N = (int)(ctx.R6 & 0x40u) < 0; ctx.Z = (ctx.R6 & 0x40u) == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4L;
            }
            else
            {
                Scheduler.Cycles += 2L;
                Scheduler.Cycles += 4L;
                ctx.R14 = 0x37F91DCu;
                Recomp.PushActiveCall(0x37F91DCu);
                Funcs.FUN_037FA1FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37F91DCu)) { return; }
            }
            L2:
            Scheduler.Cycles += 4L;
            // The C flag is cleared here and in the other high-bit tests, matching how the compare
            // sets flags for these masks. Only Z decides the branch.
            ctx.N = (int)(ctx.R6 & 0x8000u) < 0; ctx.Z = (ctx.R6 & 0x8000u) == 0u; ctx.C = false;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4L;
            }
            else
            {
                Scheduler.Cycles += 2L;
                Scheduler.Cycles += 4L;
                ctx.R14 = 0x37F91E8u;
                Recomp.PushActiveCall(0x37F91E8u);
                Funcs.FUN_037F927C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37F91E8u)) { return; }
            }
            L3:
            Scheduler.Cycles += 4L;
            ctx.N = (int)(ctx.R6 & 0x4000u) < 0; ctx.Z = (ctx.R6 & 0x4000u) == 0u; ctx.C = false;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4L;
            }
            else
            {
                Scheduler.Cycles += 2L;
                Scheduler.Cycles += 4L;
                ctx.R14 = 0x37F91F4u;
                Recomp.PushActiveCall(0x37F91F4u);
                Funcs.FUN_037F9308(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37F91F4u)) { return; }
            }
            L4:
            Scheduler.Cycles += 4L;
            ctx.N = (int)(ctx.R6 & 0x2000u) < 0; ctx.Z = (ctx.R6 & 0x2000u) == 0u; ctx.C = false;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4L;
            }
            else
            {
                Scheduler.Cycles += 2L;
                Scheduler.Cycles += 4L;
                ctx.R14 = 0x37F9200u;
                Recomp.PushActiveCall(0x37F9200u);
                Funcs.FUN_037F95A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37F9200u)) { return; }
            }
            L5:
            Scheduler.Cycles += 4L;
            ctx.N = (int)(ctx.R6 & 0x800u) < 0; ctx.Z = (ctx.R6 & 0x800u) == 0u; ctx.C = false;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4L;
            }
            else
            {
                Scheduler.Cycles += 2L;
                Scheduler.Cycles += 22L;
                ctx.R14 = 0x37F920Cu;
                Recomp.PushActiveCall(0x37F920Cu);
                Funcs.FUN_027EC350(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37F920Cu)) { return; }
            }
            L6:
            Scheduler.Cycles += 4L;
            ctx.N = (int)(ctx.R6 & 0x8u) < 0; ctx.Z = (ctx.R6 & 0x8u) == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4L;
            }
            else
            {
                Scheduler.Cycles += 2L;
                Scheduler.Cycles += 4L;
                ctx.R14 = 0x37F9218u;
                Recomp.PushActiveCall(0x37F9218u);
                Funcs.FUN_037F9644(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37F9218u)) { return; }
            }
            L7:
            Scheduler.Cycles += 4L;
            ctx.N = (int)(ctx.R6 & 0x4u) < 0; ctx.Z = (ctx.R6 & 0x4u) == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4L;
            }
            else
            {
                Scheduler.Cycles += 2L;
                Scheduler.Cycles += 4L;
                ctx.R14 = 0x37F9224u;
                Recomp.PushActiveCall(0x37F9224u);
                Funcs.FUN_037F9750(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37F9224u)) { return; }
            }
            L8:
            Scheduler.Cycles += 4L;
            ctx.N = (int)(ctx.R6 & 0x1u) < 0; ctx.Z = (ctx.R6 & 0x1u) == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4L;
            }
            else
            {
                Scheduler.Cycles += 2L;
                Scheduler.Cycles += 4L;
                ctx.R14 = 0x37F9230u;
                Recomp.PushActiveCall(0x37F9230u);
                Funcs.FUN_037F9B20(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37F9230u)) { return; }
            }
            L9:
            Scheduler.Cycles += 4L;
            // A single test covers two bits: FUN_037F9614 is called once if either 0x10 or 0x20 is
            // set.
            ctx.N = (int)(ctx.R6 & 0x30u) < 0; ctx.Z = (ctx.R6 & 0x30u) == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4L;
            }
            else
            {
                Scheduler.Cycles += 2L;
                Scheduler.Cycles += 4L;
                ctx.R14 = 0x37F923Cu;
                Recomp.PushActiveCall(0x37F923Cu);
                Funcs.FUN_037F9614(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37F923Cu)) { return; }
            }
            L10:
            Scheduler.Cycles += 4L;
            ctx.N = (int)(ctx.R6 & 0x2u) < 0; ctx.Z = (ctx.R6 & 0x2u) == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4L;
            }
            else
            {
                Scheduler.Cycles += 2L;
                Scheduler.Cycles += 4L;
                ctx.R14 = 0x37F9248u;
                Recomp.PushActiveCall(0x37F9248u);
                Funcs.FUN_037F98CC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37F9248u)) { return; }
            }
            L11:
            Scheduler.Cycles += 4L;
            // Bit 0x1000 is the last test. When it is clear, control goes straight back to L0.
            // When it is set, FUN_037F9FF8 is called with R0 = 1 taken from R4.
            ctx.N = (int)(ctx.R6 & 0x1000u) < 0; ctx.Z = (ctx.R6 & 0x1000u) == 0u; ctx.C = false;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4L;
                goto L0;
            }
            Scheduler.Cycles += 4L;
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x37F9258u;
            Recomp.PushActiveCall(0x37F9258u);
            Funcs.FUN_037F9FF8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37F9258u)) { return; }
            // After the 0x1000 handler returns, control also loops back to L0 to re-read the
            // halfwords.
            L12:
            Scheduler.Cycles += 2L;
            Scheduler.Cycles += 4L;
            goto L0;
            // Reached only when the AND is zero. It does a read-modify-write on the word at the
            // address held at 0x37F9278, setting bit 0x1000000 and keeping the other bits, and
            // then pops the frame.
            L13:
            Scheduler.Cycles += 18L;
            ctx.R1 = Loads.Word(0x37F9278);
            ctx.R0 = Loads.Word(ctx.R1);
            ctx.R0 = ctx.R0 | 0x1000000u;
            Memory.Write32(ctx.R1, ctx.R0);
            ctx.R4 = Memory.Read32(ctx.R13 + 0u);
            ctx.R5 = Memory.Read32(ctx.R13 + 4u);
            ctx.R6 = Memory.Read32(ctx.R13 + 8u);
            ctx.R14 = Memory.Read32(ctx.R13 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4);
            ctx.R13 = ctx.R13 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1u) != 0u);
            // Same return handling as the first routine. Here the in-routine range check covers
            // 0x37F91A6 to 0x37F9273 (base plus 0xCE), and any known label address re-enters the
            // loop at that point.
            var __target = ctx.R14 & ~1u;
            if (__target != __ret)
            {
                switch (__target)
                {
                    case 0x37F91B4: goto L0;
                    case 0x37F91D0: goto L1;
                    case 0x37F91DC: goto L2;
                    case 0x37F91E8: goto L3;
                    case 0x37F91F4: goto L4;
                    case 0x37F9200: goto L5;
                    case 0x37F920C: goto L6;
                    case 0x37F9218: goto L7;
                    case 0x37F9224: goto L8;
                    case 0x37F9230: goto L9;
                    case 0x37F923C: goto L10;
                    case 0x37F9248: goto L11;
                    case 0x37F925C: goto L13;
                    default:
                        if (__target - 0x37F91A6u < 0xCEu) throw Recomp.JumpError("FUN_037F91A4", 0x37F9270u, ctx.R14);
                        var __retTail = ctx.R14;
                        Recomp.IndirectJump(ctx, ctx.R14);
                        Recomp.TailJump(ctx, __retTail, __ret);
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
