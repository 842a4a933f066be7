/*
 * Runs three guest routines against the registers and flags of a RecompContext. Each routine
 * charges fetch and jump cycles to the Scheduler and handles due events when it enters a marked
 * block. FUN_02071278 turns an index in R1 into an address inside a table selected through the
 * object in R0. FUN_02071294 orders two signed words in memory. FUN_020712A4 walks the entry list
 * of the object in R0 and, depending on the sign of R1, calls FUN_0203050C or FUN_0201C300 per
 * qualifying item. Each routine ends by checking its return target against the link register held
 * at entry.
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
            /// Returns in R0 the value word[word[R0+0x94] + word[R0+0x98]*16 + 0x34] + 4 + R1*0x18,
            /// with NZCV set by the final add. For example, with R1 = 2 the last term adds 48.
            /// </summary>
            public static void FUN_02071278(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02071278);
                // The entry link register with the Thumb bit masked off; the return sequence
                // compares its target against it to tell a normal return from a redirected one.
                uint __heldLr278 = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02071260, 4, true) + CPUTiming.FetchCycles(0x02071280, 9, true);
                Recomp.NoteBlock(ctx, 0x02071278);
                // Due scheduler events are serviced before any register work, so event handlers
                // see the state as it was on entry.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02071278);
                ctx.R2 = ctx.R0;
                ctx.R0 = ctx.R0 + 0x98;
                ctx.R2 = ctx.R2 + 0x94;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R2 = Loads.Word(ctx.R2);
                // The index loaded from offset 0x98 is scaled by 16, so the table read at 0x94 has
                // 16-byte records.
                ctx.R0 = ctx.R0 << 4;
                ctx.R0 = ctx.R2 + ctx.R0;
                ctx.R0 = Loads.Word(ctx.R0 + 0x34);
                ctx.R2 = ctx.R0 + 4;
                ctx.R0 = 0x18;
                // R1 is scaled by 0x18 and added to the base; the flags come from this add, as in
                // an ADDS, so callers may test them.
                ctx.R0 = ctx.R1 * ctx.R0;                { uint __r0 = ctx.R0; uint __r1 = ctx.R2; uint __result = __r1 + __r0; ctx.N = (int)__result < 0; ctx.Z = __result == 0; ctx.C = __result < __r1; ctx.V = (((int)((__r1 ^ __result) & (__r0 ^ __result))) < 0); ctx.R0 = __result; }
                { uint __target = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0); if ((__target & ~1u) != __heldLr278) { if ((__target & ~1u) - 0x0207127Au < 0x18u)                    throw Recomp.JumpError("FUN_02071278", 0x02071290u, __target); uint __lr = ctx.R14; Recomp.IndirectJump(ctx, __target); Recomp.TailJump(ctx, __lr, __heldLr278); } }
                // Sets CPSR bit 5 (the Thumb state bit) from bit 0 of the return address, so
                // execution continues in the instruction set the caller encoded.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((ctx.R14 & 0x1u)) << 5), 0xFF);
            }

            /// <summary>
            /// Compares the signed words at [R0] and [R1] and swaps them when [R0] is greater, so
            /// that [R0] &lt;= [R1] afterwards. For example, 5 and 3 become 3 and 5, while 3 and 5
            /// or equal values are left alone.
            /// </summary>
            public static void FUN_02071294(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02071294);
                uint __heldLr294 = ctx.R14 & ~1u;
                // When a resume is pending for 0x020712A0, the compare-and-swap is skipped and
                // control goes straight to the return step.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020712A0)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02071280, 4, true);
                Recomp.NoteBlock(ctx, 0x02071294);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02071294);
                ctx.R3 = Loads.Word(ctx.R0);
                // Z or N != V is the signed "less or equal" test on R3 - R2; only the strictly
                // greater case reaches the two stores.
                ctx.R2 = Loads.Word(ctx.R1);                { uint __r0 = ctx.R3; uint __r1 = ctx.R2; uint __result = __r0 - __r1; ctx.N = (int)__result < 0; ctx.Z = __result == 0; ctx.C = __r0 >= __r1; ctx.V = (((int)((__r0 ^ __r1) & (__r0 ^ __result))) < 0); }                if (ctx.Z || ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020712A0, true); }                else { Scheduler.Cycles += CPUTiming.FetchCycles(0x02071280, 2, true); Memory.Write32(ctx.R0, ctx.R2); Memory.Write32(ctx.R1, ctx.R3); }
                }
                // The loop exists so that a return target equal to this routine's own return
                // instruction re-runs the return step instead of jumping away.
                while (true) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020712A0, 1, true);
                { uint __target = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0); if ((__target & ~1u) != __heldLr294) { if ((__target & ~1u) == 0x020712A0u) { continue; } if ((__target & ~1u) - 0x02071296u < 0xCu)                    throw Recomp.JumpError("FUN_02071294", 0x020712A0u, __target); uint __lr = ctx.R14; Recomp.IndirectJump(ctx, __target); Recomp.TailJump(ctx, __lr, __heldLr294); } }
                break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((ctx.R14 & 0x1u)) << 5), 0xFF);
            }

            /// <summary>
            /// Processes the entry list at object offset 0x34 of R5 = R0, with R6 = R1. If the list
            /// pointer is zero, the routine returns at once. If R6 &gt;= 0, each entry whose byte
            /// at offset 2 is greater than R6 gets a call to FUN_0203050C. If R6 &lt; 0, each entry
            /// with a non-null sub-record gets its 0x26 bits serviced and its 0x24 flags updated.
            /// </summary>
            public static void FUN_020712A4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020712A4);
                uint __heldLr2A4 = ctx.R14 & ~1u;
                // Each listed address is a block start that an unwinding call may resume at. The
                // matching label is entered directly, skipping the prologue and the register push.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020712C0)) {
                        goto L20; }
                    if (Recomp.TakePendingResume(0x020712DE)) {
                        goto L26; }
                    if (Recomp.TakePendingResume(0x020712E0)) {
                        goto L27; }
                    if (Recomp.TakePendingResume(0x020712EE)) {
                        goto L48; }
                    if (Recomp.TakePendingResume(0x020712F0)) {
                        goto L49; }
                    if (Recomp.TakePendingResume(0x020712F8)) {
                        goto L74; }
                    if (Recomp.TakePendingResume(0x02071302)) {
                        goto L75; }
                    if (Recomp.TakePendingResume(0x02071320)) {
                        goto L112; }
                    if (Recomp.TakePendingResume(0x02071322)) {
                        goto L113; }
                    if (Recomp.TakePendingResume(0x0207133C)) {
                        goto L154; }
                    if (Recomp.TakePendingResume(0x02071346)) {
                        goto L157; }
                    if (Recomp.TakePendingResume(0x02071368)) {
                        goto L177; }
                    if (Recomp.TakePendingResume(0x0207136A)) {
                        goto L188; }
                    if (Recomp.TakePendingResume(0x02071370)) {
                        goto L189; }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020712A0, 6, true);
                Recomp.NoteBlock(ctx, 0x020712A4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020712A4);
                { uint __ba = ctx.R13; uint __aa = __ba - 0x20u; Memory.Write32(__aa, ctx.R1); Memory.Write32(__aa + 0x04, ctx.R2); Memory.Write32(__aa + 0x08, ctx.R3); Memory.Write32(__aa + 0x0C, ctx.R4); Memory.Write32(__aa + 0x10, ctx.R5); Memory.Write32(__aa + 0x14, ctx.R6); Memory.Write32(__aa + 0x18, ctx.R7); Memory.Write32(__aa + 0x1C, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(__aa, 8, true); ctx.R13 = __ba - 0x20u; }
                ctx.R5 = ctx.R0;
                ctx.R0 = Loads.Word(ctx.R5 + 0x34);
                // A zero list pointer at offset 0x34 sends control straight to the epilogue.
                ctx.R6 = ctx.R1;                { uint __r1 = ctx.R0; uint __r2 = 0x0; uint __result = __r1 - __r2; ctx.N = (int)__result < 0; ctx.Z = __result == 0; ctx.C = __r1 >= __r2; ctx.V = (((int)((__r1 ^ __r2) & (__r1 ^ __result))) < 0); }                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02071370, true); goto L189; }
                // Only N and V are computed for R6 - 0, so N != V means R6 is negative and selects
                // the second loop at L74.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020712A0, 2, true);                { uint __r1 = ctx.R6; uint __r2 = 0x0; uint __result = __r1 - __r2; ctx.N = (int)__result < 0; ctx.V = (((int)((__r1 ^ __r2) & (__r1 ^ __result))) < 0); }                if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020712F8, true); goto L74; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020712A0, 6, true);
                // The loop limit is read through the pointer at offset 0x28 and kept at sp+8,
                // because R0 is overwritten inside the loop.
                ctx.R0 = Loads.Word(ctx.R5 + 0x28);
                ctx.R4 = 0x0;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R7 = ctx.R6 << 3;
                Memory.Write32(ctx.R13 + 0x8, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020712F0, true); goto L49;
            // First loop body for entry index R4: it fetches the entry's sub-record at +8 and
            // reads its byte at offset 2.
            L20:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020712C0, 7, true);
                Recomp.NoteBlock(ctx, 0x020712C0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020712C0);
                ctx.R1 = Loads.Word(ctx.R5 + 0x34);
                ctx.R0 = ctx.R4 << 2;
                ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
                ctx.R0 = Loads.Word(ctx.R0 + 0x8);
                ctx.R1 = Memory.Read8(ctx.R0 + 0x2);
                { uint __r1 = ctx.R6; uint __r2 = ctx.R1; uint __result = __r1 - __r2; ctx.N = (int)__result < 0; ctx.V = (((int)((__r1 ^ __r2) & (__r1 ^ __result))) < 0); }                if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020712EE, true); goto L48; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020712C0, 6, true);
                ctx.R1 = Loads.Word(ctx.R0 + 0xC);
                // R3 is the halfword flags of element R6, and R2 keeps that element's address for
                // the reads at +4 and +6.
                ctx.R3 = Loads.Halfword(ctx.R1 + ctx.R7);                { uint __r0 = ctx.R1; uint __r1 = ctx.R7; uint __result = __r0 + __r1; ctx.C = __result < __r0; ctx.V = (((int)((__r0 ^ __result) & (__r1 ^ __result))) < 0); ctx.R2 = __result; }
                ctx.R1 = 0x2;
                { uint __result = ctx.R1 & ctx.R3; ctx.Z = __result == 0; }                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020712DE, true); }                else { Scheduler.Cycles += CPUTiming.FetchCycles(0x020712C0, 2, true); ctx.R3 = 0x1; Scheduler.Cycles += CPUTiming.JumpCycles(0x020712E0, true); goto L27; }
            L26:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020712C0, 1, true);
                ctx.R3 = 0x0;
            L27:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020712E0, 7, true);
                { uint __result = 0x0; ctx.N = (int)__result < 0; ctx.Z = __result == 0; ctx.R1 = __result; }
                // A zero is stored at sp as the stack argument of the call, alongside R0 = word at
                // sub-record+8, R1 and R2 = the element's halfwords at +4 and +6, and R3 = the
                // flag result.
                Memory.Write32(ctx.R13, ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R2 + 0x4);
                ctx.R2 = Loads.Halfword(ctx.R2 + 0x6);
                ctx.R0 = Loads.Word(ctx.R0 + 0x8);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203050C, true);
                // The return address 0x020712EF has bit 0 set, so the callee returns in Thumb
                // state to L48. If unwinding is active and cannot resume at that address, this
                // routine returns immediately.
                ctx.R14 = 0x020712EF; Recomp.PushActiveCall(0x020712EE); Funcs.FUN_0203050C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020712EE)) { return; }
            L48:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020712E0, 1, true);
                ctx.R4 = ctx.R4 + 0x1;
            // Loop test: an unsigned R4 < limit repeats the body. With a limit of 3, indices 0, 1
            // and 2 are processed, and a limit of 0 runs no iterations.
            L49:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020712E0, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 0x8);                { uint __r1 = ctx.R4; uint __r2 = ctx.R0; uint __result = __r1 - __r2; ctx.N = (int)__result < 0; ctx.Z = __result == 0; ctx.C = __r1 >= __r2; ctx.V = (((int)((__r1 ^ __r2) & (__r1 ^ __result))) < 0); }                if (ctx.C == false) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020712C0, true); goto L20; }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020712E0, 1, true);
                uint __target;
                { uint __ba = ctx.R13; ctx.R1 = Memory.Read32(__ba); ctx.R2 = Memory.Read32(__ba + 0x04); ctx.R3 = Memory.Read32(__ba + 0x08); ctx.R4 = Memory.Read32(__ba + 0x0C); ctx.R5 = Memory.Read32(__ba + 0x10); ctx.R6 = Memory.Read32(__ba + 0x14); ctx.R7 = Memory.Read32(__ba + 0x18); { __target = Memory.Read32(__ba + 0x1C); Scheduler.Cycles -= CPUTiming.SequentialSaving(__ba, 8, false); ctx.R13 = __ba + 0x20; Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0); if ((__target & ~1u) != __heldLr2A4) { if ((__target & ~1u) == 0x020712C0u) goto L20;                    if ((__target & ~1u) == 0x020712DEu) goto L26;                    if ((__target & ~1u) == 0x020712E0u) goto L27;                    if ((__target & ~1u) == 0x020712EEu) goto L48;                    if ((__target & ~1u) == 0x020712F0u) goto L49;                    if ((__target & ~1u) == 0x020712F8u) goto L74;                    if ((__target & ~1u) == 0x02071302u) goto L75;                    if ((__target & ~1u) == 0x02071320u) goto L112;                    if ((__target & ~1u) == 0x02071322u) goto L113;                    if ((__target & ~1u) == 0x0207133Cu) goto L154;                    if ((__target & ~1u) == 0x02071346u) goto L157;                    if ((__target & ~1u) == 0x02071368u) goto L177;                    if ((__target & ~1u) == 0x0207136Au) goto L188;                    if ((__target & ~1u) == 0x02071370u) goto L189;                    if ((__target & ~1u) - 0x020712A6u < 0xD2u)                    throw Recomp.JumpError("FUN_020712A4", 0x020712F6u, __target); uint __lr = ctx.R14; Recomp.IndirectJump(ctx, __target); Recomp.TailJump(ctx, __lr, __heldLr2A4); } } }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((__target & 0x1u)) << 5), 0xFF);
                return;

            // Second loop setup for negative R6: the same count from offset 0x28 is kept at sp+4,
            // and R7 becomes the entry index starting at 0.
            L74:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020712E0, 4, true) + CPUTiming.FetchCycles(0x02071300, 1, true);
                ctx.R0 = Loads.Word(ctx.R5 + 0x28);
                ctx.R7 = 0x0;
                ctx.R0 = Loads.Word(ctx.R0);
                Memory.Write32(ctx.R13 + 0x4, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207136A, true); goto L188;
            // For entry R7, R4 becomes the word at sub-record+8. A null R4 skips the entry at
            // L177.
            L75:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02071300, 7, true);
                Recomp.NoteBlock(ctx, 0x02071302);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02071302);
                ctx.R1 = Loads.Word(ctx.R5 + 0x34);
                ctx.R0 = ctx.R7 << 2;
                ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
                ctx.R0 = Loads.Word(ctx.R0 + 0x8);
                ctx.R4 = Loads.Word(ctx.R0 + 0x8);
                { uint __r1 = ctx.R4; uint __r2 = 0x0; uint __result = __r1 - __r2; ctx.Z = __result == 0; }                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02071368, true); goto L177; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02071300, 5, true);
                ctx.R1 = Loads.Word(ctx.R4 + 0x4);
                // The extra read cycle accounts for the literal word that supplies the offset
                // 0x19E.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02071374);
                ctx.R0 = 0x19E;
                // When the halfword at [R4+4]+0x19E equals 1, the word at R4+0x2C is zeroed and
                // the bit loop is skipped, leaving the halfword at 0x26 untouched for L157.
                ctx.R0 = Loads.Halfword(ctx.R1 + ctx.R0);                { uint __r0 = ctx.R0; uint __r1 = 0x1; uint __result = __r0 - __r1; ctx.Z = __result == 0; ctx.C = __r0 >= __r1; }                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02071320, true); }                else { Scheduler.Cycles += CPUTiming.FetchCycles(0x02071300, 3, true); ctx.R0 = 0x0; Memory.Write32(ctx.R4 + 0x2C, ctx.R0); Scheduler.Cycles += CPUTiming.JumpCycles(0x02071346, true); goto L157; }
            // R6 is reused as a bit index from here on, since the negative argument is no longer
            // needed.
            L112:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02071320, 1, true);
                ctx.R6 = 0x0;
            L113:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02071320, 6, true);
                Recomp.NoteBlock(ctx, 0x02071322);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02071322);
                ctx.R0 = 0x26;
                // The mask 1 << R6 tests bits 0 to 4 of the signed halfword at R4+0x26.
                ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
                ctx.R0 = 0x1;
                ctx.R0 = Shifter.LSL(ctx.R0, ctx.R6 & 0xFF);
                { uint __result = ctx.R0 & ctx.R1; ctx.Z = __result == 0; }                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0207133C, true); }                else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02071320, 7, true);
                ctx.R1 = ctx.R6 << 2;
                ctx.R0 = Loads.Word(ctx.R4 + 0x4);
                ctx.R1 = ctx.R4 + ctx.R1;
                // For a set bit, FUN_0201C300 is called with R0 = [R4+4] + 0xA4 and R1 = the word
                // at R4 + 0x10 + R6*4, one of five words starting at offset 0x10.
                ctx.R1 = Loads.Word(ctx.R1 + 0x10);                { uint __r0 = ctx.R0; uint __r1 = 0xA4; uint __result = __r0 + __r1; ctx.N = (int)__result < 0; ctx.Z = __result == 0; ctx.C = __result < __r0; ctx.V = (((int)((__r0 ^ __result) & (__r1 ^ __result))) < 0); ctx.R0 = __result; }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C300, true);
                ctx.R14 = 0x0207133D; Recomp.PushActiveCall(0x0207133C); Funcs.FUN_0201C300(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207133C)) { return; }
                }
            L154:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02071320, 2, true) + CPUTiming.FetchCycles(0x02071340, 1, true);
                // The unsigned test R6 < 5 repeats the loop, so exactly five bits are checked
                // before the halfword at 0x26 is cleared.
                ctx.R6 = ctx.R6 + 0x1;                { uint __r1 = ctx.R6; uint __r2 = 0x5; ctx.C = __r1 >= __r2; }                if (ctx.C == false) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02071322, true); goto L113; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02071340, 2, true);
                ctx.R0 = 0x0;
                Memory.Write16(ctx.R4 + 0x26, (ushort)ctx.R0);
            // Clears bit 0 and sets bit 3 of the halfword at R4+0x24; for example, 0x0005 becomes
            // 0x000C.
            L157:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02071340, 13, true);
                ctx.R1 = Loads.Halfword(ctx.R4 + 0x24);
                ctx.R0 = 0x1;
                ctx.R2 = 0x1;                { uint __result = ctx.R1 & ~ctx.R0; ctx.R1 = __result; }
                Memory.Write16(ctx.R4 + 0x24, (ushort)ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R4 + 0x24);
                ctx.R0 = 0x8;                { uint __result = ctx.R0 | ctx.R1; ctx.R0 = __result; }
                Memory.Write16(ctx.R4 + 0x24, (ushort)ctx.R0);
                ctx.R0 = 0x26;
                ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
                { uint __result = ctx.R0 & ctx.R2; ctx.Z = __result == 0; }                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02071368, true); }                else { Scheduler.Cycles += CPUTiming.FetchCycles(0x02071360, 4, true);
                ctx.R0 = 0x67;
                ctx.R1 = Loads.Word(ctx.R4 + 0x4);
                ctx.R0 = ctx.R0 << 2;
                Memory.Write16(ctx.R1 + ctx.R0, (ushort)ctx.R2); }
            L177:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02071360, 1, true);
                ctx.R7 = ctx.R7 + 0x1;
            // Loop test for the second walk: an unsigned R7 below the count at sp+4 repeats the
            // body at L75.
            L188:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02071360, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 0x4);                { uint __r1 = ctx.R7; uint __r2 = ctx.R0; uint __result = __r1 - __r2; ctx.N = (int)__result < 0; ctx.Z = __result == 0; ctx.C = __r1 >= __r2; ctx.V = (((int)((__r1 ^ __r2) & (__r1 ^ __result))) < 0); }                if (ctx.C == false) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02071302, true); goto L75; }
            L189:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02071360, 1, true);
                { uint __ba = ctx.R13; ctx.R1 = Memory.Read32(__ba); ctx.R2 = Memory.Read32(__ba + 0x04); ctx.R3 = Memory.Read32(__ba + 0x08); ctx.R4 = Memory.Read32(__ba + 0x0C); ctx.R5 = Memory.Read32(__ba + 0x10); ctx.R6 = Memory.Read32(__ba + 0x14); ctx.R7 = Memory.Read32(__ba + 0x18); { __target = Memory.Read32(__ba + 0x1C); Scheduler.Cycles -= CPUTiming.SequentialSaving(__ba, 8, false); ctx.R13 = __ba + 0x20; Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0); if ((__target & ~1u) != __heldLr2A4) { if ((__target & ~1u) == 0x020712C0u) goto L20;                    if ((__target & ~1u) == 0x020712DEu) goto L26;                    if ((__target & ~1u) == 0x020712E0u) goto L27;                    if ((__target & ~1u) == 0x020712EEu) goto L48;                    if ((__target & ~1u) == 0x020712F0u) goto L49;                    if ((__target & ~1u) == 0x020712F8u) goto L74;                    if ((__target & ~1u) == 0x02071302u) goto L75;                    if ((__target & ~1u) == 0x02071320u) goto L112;                    if ((__target & ~1u) == 0x02071322u) goto L113;                    if ((__target & ~1u) == 0x0207133Cu) goto L154;                    if ((__target & ~1u) == 0x02071346u) goto L157;                    if ((__target & ~1u) == 0x02071368u) goto L177;                    if ((__target & ~1u) == 0x0207136Au) goto L188;                    if ((__target & ~1u) == 0x02071370u) goto L189;                    if ((__target & ~1u) - 0x020712A6u < 0xD2u)                    throw Recomp.JumpError("FUN_020712A4", 0x02071370u, __target); uint __lr = ctx.R14; Recomp.IndirectJump(ctx, __target); Recomp.TailJump(ctx, __lr, __heldLr2A4); } } }
                // The Thumb bit is taken from the popped target, not from R14, because the return
                // went through the stacked link value.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((__target & 0x1u)) << 5), 0xFF);
            }

        }
    }
}
