/*
 * Two counted loops and the steps around them, each block adding its cycle cost, letting the
 * scheduler run due events, then calling helpers or tail-jumping to the next block. One loop walks
 * R4 and the other R7 upward, both bounded by the halfword 34 bytes past offset 768 of the
 * structure whose address is stored at R11. For each index, a helper's R0 result is compared with
 * 48 or 32, and only a larger result triggers a second helper with that threshold. Outside the
 * loops, halfwords at R8+8 and R8+12 choose which helpers run, and a 113 tag at R9 matched against
 * R6 triggers a status write. Only the ctx registers carry values between blocks, and each call is
 * bracketed by push and pop of its return address so an unwind can resume at the label after it.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Recomp;
using static NTRModern.ARM7.Memory;
using static NTRModern.ARM7.Scheduler;
#pragma warning disable CS0219, CS0164, CS0162

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Loop body for index R4: asks FUN_027ECB04 about R4 and, when its R0 result is above 48
        /// unsigned, calls FUN_027EC764 with R4's low 16 bits and 48; then increments R4 and enters
        /// the bound check. A pending resume at either return address jumps straight to the code
        /// after that call.
        /// </summary>
        public static void static_2_027F11B0(RecompContext ctx) {
            NoteEntry(0x027F11B0);
            if (HasPendingResume) {
                if (TakePendingResume(0x027F11B8)) goto L0;
                if (TakePendingResume(0x027F11D0)) goto L1;
            }
            Cycles += 8;
            NoteBlock(ctx, 0x027F11B0);
            // Events are handled before the block's work, after its entry cycles have already been
            // charged.
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x027F11B0);
            ctx.R0 = ctx.R4;
            Cycles += 22;
            ctx.R14 = 0x027F11B8u;
            PushActiveCall(0x027F11B8u);
            Funcs.FUN_027ECB04(ctx);
            PopActiveCall();
            // If the callee left an unwind running that does not stop at this return address,
            // return at once so it keeps propagating; otherwise carry on at L0 as after a normal
            // return.
            if (IsUnwinding && !TryResumeAt(0x027F11B8u)) return;
            L0:
            Cycles += 8;
            {var lhs = ctx.R0; var rhs = 48u; var res = lhs - rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;}
            // !C || Z is unsigned lower-or-same, so 48 skips the second call while 49 makes it.
            if (!ctx.C || ctx.Z) {
                Cycles += 22;
                goto L1;
            }
            Cycles += 16;
            // Shifting left then right by 16 keeps only the low halfword: R4 = 0x00012345 gives R0
            // = 0x2345.
            ctx.R0 = ctx.R4 << 16;
            ctx.R1 = 48u;
            ctx.R0 = ctx.R0 >> 16;
            Cycles += 22;
            ctx.R14 = 0x027F11D0u;
            PushActiveCall(0x027F11D0u);
            Funcs.FUN_027EC764(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F11D0u)) return;
            L1:
            Cycles += 4;
            ctx.R4 = ctx.R4 + 1u;
            // A direct call, not TailJump: the bound check decides whether to come back here, so
            // each iteration nests one C# call deeper.
            Funcs.FUN_027F11D4(ctx);
        }

        /// <summary>
        /// Loop condition for R4: below the bound it runs the body again, otherwise it moves on to
        /// FUN_027F1204.
        /// </summary>
        public static void FUN_027F11D4(RecompContext ctx) {
            NoteEntry(0x027F11D4);
            // Caller's link value with bit 0 cleared; TailJump is given both this and the
            // unmodified R14.
            var tmp = ctx.R14 & 0xFFFFFFFEu;
            Cycles += 24;
            NoteBlock(ctx, 0x027F11D4);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x027F11D4);
            // The bound is re-read on every check, so a change to it during the loop takes effect
            // at the next comparison.
            ctx.R0 = Word(ctx.R11);
            ctx.R0 = ctx.R0 + 768u;
            ctx.R0 = Halfword(ctx.R0 + 34u);
            {var lhs = ctx.R4; var rhs = ctx.R0; var res = lhs - rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;}
            // Unsigned less-than: with bound 3, R4 = 2 runs the body again, while R4 = 3 leaves
            // the loop.
            if (!ctx.C) {
                Cycles += 22;
                {var t = ctx.R14; Funcs.static_2_027F11B0(ctx); TailJump(ctx, t, tmp); return;}
            }
            Cycles += 4;
            Cycles += 22;
            {var t = ctx.R14; Funcs.FUN_027F1204(ctx); TailJump(ctx, t, tmp); return;}
        }

        /// <summary>
        /// Passes 48 to FUN_037F9104 and then calls FUN_027EABCC only when the halfword at R8+8 is
        /// above 48; a value of 48 or less jumps straight to FUN_027F1204 without either call.
        /// </summary>
        public static void static_2_027F11EC(RecompContext ctx) {
            NoteEntry(0x027F11EC);
            var tmp = ctx.R14 & 0xFFFFFFFEu;
            // A resume at 0x027F1200 skips the test and the first call, entering directly at the
            // FUN_027EABCC call.
            if (!HasPendingResume || !TakePendingResume(0x027F1200)) {
                Cycles += 14;
                NoteBlock(ctx, 0x027F11EC);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x027F11EC);
                ctx.R0 = Halfword(ctx.R8 + 8u);
                {var lhs = ctx.R0; var rhs = 48u; var res = lhs - rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;}
                if (!ctx.C || ctx.Z) {
                    Cycles += 22;
                    {var t = ctx.R14; Funcs.FUN_027F1204(ctx); TailJump(ctx, t, tmp); return;}
                }
                Cycles += 8;
                ctx.R0 = 48u;
                Cycles += 4;
                ctx.R14 = 0x027F1200u;
                PushActiveCall(0x027F1200u);
                Funcs.FUN_037F9104(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027F1200u)) return;
            }
            // On the normal path, FUN_027EABCC receives whatever R0 FUN_037F9104 left.
            Cycles += 4;
            Cycles += 22;
            ctx.R14 = 0x027F1204u;
            PushActiveCall(0x027F1204u);
            Funcs.FUN_027EABCC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F1204u)) return;
            Funcs.FUN_027F1204(ctx);
        }

        /// <summary>
        /// Acts only when the halfword at R9 is 113 and the word at R9+4 equals R6; otherwise it
        /// goes straight to static_2_027F1388.
        /// </summary>
        public static void FUN_027F1204(RecompContext ctx) {
            NoteEntry(0x027F1204);
            var tmp = ctx.R14 & 0xFFFFFFFEu;
            if (!HasPendingResume || !TakePendingResume(0x027F1244)) {
                Cycles += 22;
                NoteBlock(ctx, 0x027F1204);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x027F1204);
                ctx.R0 = Halfword(ctx.R9);
                {var lhs = ctx.R0; var rhs = 113u; var res = lhs - rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;}
                // ARM-style conditional execution: the R6 comparison runs only if the tag matched,
                // so Z ends set only when both match.
                if (ctx.Z) {
                    Cycles += 2;
                    ctx.R0 = Word(ctx.R9 + 4u);
                }
                if (ctx.Z) {
                    {var lhs = ctx.R6; var rhs = ctx.R0; var res = lhs - rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;}
                }
                if (!ctx.Z) {
                    Cycles += 22;
                    {var t = ctx.R14; Funcs.static_2_027F1388(ctx); TailJump(ctx, t, tmp); return;}
                }
                // Bit 1 (mask 2) of the halfword at R6+8 picks the value stored at (word at
                // R9+28)+4: 0 when the bit is clear, 12 when set; e.g. 0x0006 stores 12 and 0x0005
                // stores 0.
                Cycles += 60;
                ctx.R0 = Halfword(ctx.R6 + 8u);
                {var tt = ctx.R0 & 2u; ctx.N = (int)tt < 0; ctx.Z = tt == 0u;}
                // None of the predicated steps below changes flags, so each one tests the same bit
                // result.
                if (ctx.Z) {Cycles += 2; ctx.R1 = Word(ctx.R9 + 28u);}
                if (ctx.Z) ctx.R0 = 0u;
                if (ctx.Z) {Cycles += 14; Write16(ctx.R1 + 4u, (ushort)ctx.R0);}
                if (!ctx.Z) {Cycles += 2; ctx.R0 = Word(ctx.R9 + 28u);}
                if (!ctx.Z) ctx.R1 = 12u;
                if (!ctx.Z) {Cycles += 14; Write16(ctx.R0 + 4u, (ushort)ctx.R1);}
                // Clearing the halfword at R9 removes the 113 tag, so later checks exit early
                // unless it is set again. FUN_027EE5DC then gets R0 = 0, and R1 is the pointer
                // when the bit was clear or 12 when it was set.
                ctx.R0 = 0u;
                Write16(ctx.R9, (ushort)ctx.R0);
                Cycles += 22;
                ctx.R14 = 0x027F1244u;
                PushActiveCall(0x027F1244u);
                Funcs.FUN_027EE5DC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027F1244u)) return;
            }
            Cycles += 4;
            Cycles += 22;
            {var t = ctx.R14; Funcs.static_2_027F1388(ctx); TailJump(ctx, t, tmp); return;}
        }

        /// <summary>
        /// Runs only when the halfword at R8+12 is 1 (otherwise static_2_027F12D0). For nonzero R4
        /// it checks FUN_027ECB04's result against 32, calls FUN_027EC764 if it is larger, then
        /// ends at FUN_027F12E8.
        /// </summary>
        public static void static_2_027F1248(RecompContext ctx) {
            NoteEntry(0x027F1248);
            var tmp = ctx.R14 & 0xFFFFFFFEu;
            if (HasPendingResume) {
                if (TakePendingResume(0x027F1264)) goto L0;
                if (TakePendingResume(0x027F127C)) goto L1;
                if (TakePendingResume(0x027F1280)) goto L2;
            }
            Cycles += 14;
            NoteBlock(ctx, 0x027F1248);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x027F1248);
            ctx.R0 = Halfword(ctx.R8 + 12u);
            {var lhs = ctx.R0; var rhs = 1u; var res = lhs - rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;}
            if (!ctx.Z) {
                Cycles += 22;
                {var t = ctx.R14; Funcs.static_2_027F12D0(ctx); TailJump(ctx, t, tmp); return;}
            }
            Cycles += 8;
            {var lhs = ctx.R4; var rhs = 0u; var res = lhs - rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;}
            // R4 of zero skips both helpers and tests bit 0 of the halfword at R6+24 instead.
            if (ctx.Z) {
                Cycles += 22;
                goto L2;
            }
            Cycles += 8;
            ctx.R0 = ctx.R4;
            Cycles += 22;
            ctx.R14 = 0x027F1264u;
            PushActiveCall(0x027F1264u);
            Funcs.FUN_027ECB04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F1264u)) return;
            L0:
            Cycles += 8;
            {var lhs = ctx.R0; var rhs = 32u; var res = lhs - rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;}
            // A result of 32 or less leaves without calling FUN_027EC764.
            if (!ctx.C || ctx.Z) {
                Cycles += 22;
                {var t = ctx.R14; Funcs.FUN_027F12E8(ctx); TailJump(ctx, t, tmp); return;}
            }
            Cycles += 16;
            ctx.R0 = ctx.R4 << 16;
            ctx.R0 = ctx.R0 >> 16;
            ctx.R1 = 32u;
            Cycles += 22;
            ctx.R14 = 0x027F127Cu;
            PushActiveCall(0x027F127Cu);
            Funcs.FUN_027EC764(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F127Cu)) return;
            L1:
            Cycles += 4;
            Cycles += 22;
            {var t = ctx.R14; Funcs.FUN_027F12E8(ctx); TailJump(ctx, t, tmp); return;}
            // Reached from the R4 == 0 test or a resume at 0x027F1280; bit 0 set starts the R7
            // loop, clear exits to FUN_027F12E8.
            L2:
            Cycles += 14;
            ctx.R0 = Halfword(ctx.R6 + 24u);
            {var tt = ctx.R0 & 1u; ctx.N = (int)tt < 0; ctx.Z = tt == 0u;}
            if (ctx.Z) {
                Cycles += 22;
                {var t = ctx.R14; Funcs.FUN_027F12E8(ctx); TailJump(ctx, t, tmp); return;}
            }
            Cycles += 8;
            // The R7 loop starts at 1, so index 0 is never visited, and a bound of 1 or less gives
            // zero iterations.
            ctx.R7 = 1u;
            Cycles += 22;
            {var t = ctx.R14; Funcs.FUN_027F12B8(ctx); TailJump(ctx, t, tmp); return;}
        }

        /// <summary>
        /// Same body as static_2_027F11B0, but for R7 with threshold 32; it increments R7 and
        /// enters the R7 bound check.
        /// </summary>
        public static void static_2_027F1294(RecompContext ctx) {
            NoteEntry(0x027F1294);
            if (HasPendingResume) {
                if (TakePendingResume(0x027F129C)) goto L0;
                if (TakePendingResume(0x027F12B4)) goto L1;
            }
            Cycles += 8;
            NoteBlock(ctx, 0x027F1294);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x027F1294);
            ctx.R0 = ctx.R7;
            Cycles += 22;
            ctx.R14 = 0x027F129Cu;
            PushActiveCall(0x027F129Cu);
            Funcs.FUN_027ECB04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F129Cu)) return;
            L0:
            Cycles += 8;
            {var lhs = ctx.R0; var rhs = 32u; var res = lhs - rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;}
            if (!ctx.C || ctx.Z) {
                Cycles += 22;
                goto L1;
            }
            Cycles += 16;
            // Zero-extends R7's low halfword, as in the R4 body.
            ctx.R0 = ctx.R7 << 16;
            ctx.R0 = ctx.R0 >> 16;
            ctx.R1 = 32u;
            Cycles += 22;
            ctx.R14 = 0x027F12B4u;
            PushActiveCall(0x027F12B4u);
            Funcs.FUN_027EC764(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F12B4u)) return;
            L1:
            Cycles += 4;
            ctx.R7 = ctx.R7 + 1u;
            // As in the R4 loop, each iteration nests one more C# call through the bound check.
            Funcs.FUN_027F12B8(ctx);
        }

        /// <summary>
        /// Bound check for R7 against the same halfword as FUN_027F11D4; on exit it continues at
        /// FUN_027F12E8.
        /// </summary>
        public static void FUN_027F12B8(RecompContext ctx) {
            NoteEntry(0x027F12B8);
            var tmp = ctx.R14 & 0xFFFFFFFEu;
            Cycles += 24;
            NoteBlock(ctx, 0x027F12B8);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x027F12B8);
            ctx.R0 = Word(ctx.R11);
            ctx.R0 = ctx.R0 + 768u;
            ctx.R0 = Halfword(ctx.R0 + 34u);
            {var lhs = ctx.R7; var rhs = ctx.R0; var res = lhs - rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;}
            // Unsigned: an R7 below the bound runs the body again.
            if (!ctx.C) {
                Cycles += 22;
                {var t = ctx.R14; Funcs.static_2_027F1294(ctx); TailJump(ctx, t, tmp); return;}
            }
            Cycles += 4;
            Cycles += 22;
            {var t = ctx.R14; Funcs.FUN_027F12E8(ctx); TailJump(ctx, t, tmp); return;}
        }

        /// <summary>
        /// The threshold-32 counterpart of static_2_027F11EC: only a halfword at R8+8 above 32
        /// passes 32 to FUN_037F9104 and then calls FUN_027EABCC; otherwise both are skipped.
        /// </summary>
        public static void static_2_027F12D0(RecompContext ctx) {
            NoteEntry(0x027F12D0);
            var tmp = ctx.R14 & 0xFFFFFFFEu;
            // A resume at 0x027F12E4 enters at the FUN_027EABCC call, skipping the test and
            // FUN_037F9104.
            if (HasPendingResume && TakePendingResume(0x027F12E4)) goto L0;
            Cycles += 14;
            NoteBlock(ctx, 0x027F12D0);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x027F12D0);
            ctx.R0 = Halfword(ctx.R8 + 8u);
            {var lhs = ctx.R0; var rhs = 32u; var res = lhs - rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;}
            if (!ctx.C || ctx.Z) {
                Cycles += 22;
                {var t = ctx.R14; Funcs.FUN_027F12E8(ctx); TailJump(ctx, t, tmp); return;}
            }
            Cycles += 8;
            ctx.R0 = 32u;
            Cycles += 4;
            ctx.R14 = 0x027F12E4u;
            PushActiveCall(0x027F12E4u);
            Funcs.FUN_037F9104(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F12E4u)) return;
            L0:
            Cycles += 4;
            Cycles += 22;
            ctx.R14 = 0x027F12E8u;
            PushActiveCall(0x027F12E8u);
            Funcs.FUN_027EABCC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F12E8u)) return;
            // After FUN_027EABCC returns normally, control continues at FUN_027F12E8 through a
            // direct call.
            Funcs.FUN_027F12E8(ctx);
        }

    }
}
