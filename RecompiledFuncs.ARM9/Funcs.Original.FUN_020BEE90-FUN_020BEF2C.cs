using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// This takes an object address in R0. It writes constant words at offsets 0, 0x44 and 0x94
        /// and calls slot 0x0C of the member at offset 0xDC when that word is nonzero. It then
        /// passes object+0x44 to FUN_020BEE38 and the object to FUN_0203BF84, and returns the
        /// object address in R0.
        /// </summary>
        public static void FUN_020BEE90(RecompContext ctx) {
            NoteEntry(0x020BEE90u);
            // This is the caller's return address with the Thumb bit cleared. The epilogue
            // compares the popped PC against it in the same masked form.
            var callerLr = ctx.R14 & ~1u;
            // Each resume address is the instruction after one of the three calls. Jumping to its
            // label skips the prologue, because R4 and R14 were already pushed before the unwind
            // began.
            if (HasPendingResume) {
                if (TakePendingResume(0x020BEEB4u)) goto L0;
                if (TakePendingResume(0x020BEEBCu)) goto L1;
                if (TakePendingResume(0x020BEEC6u)) goto L2;
            }
            // PUSH
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEE80u, 8, true) + CPUTiming.FetchCycles(0x020BEEA0u, 7, true);
            NoteBlock(ctx, 0x020BEE90u);
            // Pending events are checked only once, at entry, after the fetch cost of the whole
            // block has been added.
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x020BEE90u); }

            // R4 goes to SP-8 and R14 to SP-4, and SP drops by 8. The epilogue reads the same two
            // words back, so R13 must be unchanged between the two points.
            uint __pushSrc7 = ctx.R13;
            uint __pushAddr7 = __pushSrc7 - 8u;
            Memory.Write32(__pushAddr7, ctx.R4);
            Memory.Write32(__pushAddr7 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__pushAddr7, 2, true);
            ctx.R13 = __pushSrc7 - 8u;

            // MOV r4, r0
            ctx.R4 = ctx.R0;

            // LDR r0, =0x020CCB7C
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BEECCu);
            ctx.R0 = 0x020CCB7Cu; // const32
            // LDR r1, =0x020CCBEC
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BEED0u);
            // R1 holds the value stored at offset 0x94 a few steps later, while R0 is reused in
            // between.
            ctx.R1 = 0x020CCBECu; // const32
            // STR r0, [r4, #0]
            Memory.Write32(ctx.R4, ctx.R0);

            // LDR r0, =0x020CCBC0
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BEED4u);
            ctx.R0 = 0x020CCBC0u; // const32
            // STR r0, [r4, #0x44]
            Memory.Write32(ctx.R4 + 68, ctx.R0);

            // MOV r0, r4
            ctx.R0 = ctx.R4;

            // ADD r0, r0, #0x94
            ctx.R0 = ctx.R0 + 148;

            // STR r1, [r0, #0]
            Memory.Write32(ctx.R0, ctx.R1);

            // MOV r0, r4
            ctx.R0 = ctx.R4;

            // ADD r0, r0, #0xdc
            ctx.R0 = ctx.R0 + 220;

            // LDR r0, [r0, #0]
            ctx.R0 = Loads.Word(ctx.R0);
            // When comparing with zero, C always comes out set and V always clear. Only Z decides
            // the branch.
            uint rn = ctx.R0; uint rb = 0u;

            // CMP r0, #0
            var __cmp1 = rn - rb;
            ctx.N = (int)__cmp1 < 0;
            ctx.Z = __cmp1 == 0u;
            ctx.C = rn >= rb;
            ctx.V = (((rn ^ rb) & (rn ^ __cmp1)) >> 31) != 0u;

            // BEQ ; goto L0 when eq
            uint dest39;
            // A zero word at offset 0xDC means there is no member. The virtual call is then
            // skipped and only the jump cost is charged.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BEEB4u, true);
                goto L0;
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEEA0u, 3, true);
            }

            // LDR r1, [r0, #0]
            ctx.R1 = Loads.Word(ctx.R0);

            // LDR r1, [r1, #0xc]
            ctx.R1 = Loads.Word(ctx.R1 + 12);

            // BLX r1
            dest39 = ctx.R1;
            // The member pointer stays in R0 as the callee's argument. The target is the word at
            // offset 0x0C of the table that the member's first word points at. Bit 0 of R14 is set
            // so the callee returns in Thumb state.
            ctx.R14 = 0x020BEEB5u;
            Scheduler.Cycles += CPUTiming.JumpCycles(dest39, (dest39 & 1u) != 0u);
            ctx.R14 = 0x020BEEB5u;
            Recomp.LookupFunc(dest39)(ctx);

            // Check for early return from a called function during unwinding
            if (IsUnwinding) { if (!TryResumeAt(0x020BEEB4u)) { return; } }
        L0:

            // ADDS r0, r4, #0x44
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEEA0u, 4, true);
            ctx.R0 = ctx.R4;
            // ADDS puts the object address plus 68 in R0 as FUN_020BEE38's argument. C is set only
            // on wrap, e.g. 0xFFFFFFC0 + 68 = 0x00000004 with C set.
            uint ab = ctx.R0; uint ac = 68u; uint asum = ab + ac;
            ctx.N = (int)asum < 0; ctx.Z = asum == 0u;
            ctx.C = asum < ab; ctx.V = (((ab ^ asum) & (ac ^ asum)) >> 31) != 0u;
            ctx.R0 = asum;

            // BL 0x020BEE38
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BEE38u, true);
            ctx.R14 = 0x020BEEBDu;
            // The recorded address is the return point without its Thumb bit, the same form that
            // TakePendingResume and TryResumeAt use.
            PushActiveCall(0x020BEEBCu);
            FUN_020BEE38(ctx);
            PopActiveCall();

            // Check for early return from a called function during unwinding
            if (IsUnwinding) { if (!TryResumeAt(0x020BEEBCu)) { return; } }
        L1:

            // LDR r0, =0x020FC434
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEEA0u, 2, true) + CPUTiming.FetchCycles(0x020BEEC0u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BEED8u);
            // This overwrites the word at offset 0 that was written at entry. Because of this
            // order, the member call and FUN_020BEE38 run with the first value in place, and
            // FUN_0203BF84 runs with this one.
            ctx.R0 = 0x020FC434u; // const32
            // STR r0, [r4, #0]
            Memory.Write32(ctx.R4, ctx.R0);

            // MOVS r0, r4
            uint sl = ctx.R4; uint r12 = 0u; uint sum = sl + r12;
            // MOVS with zero leaves the object address in R0, and N and Z follow it. Adding zero
            // can never carry or overflow, so C and V are always cleared.
            ctx.N = (int)sum < 0; ctx.Z = sum == 0u;
            ctx.C = sum < sl; ctx.V = (((sl ^ sum) & (r12 ^ sum)) >> 31) != 0u;
            ctx.R0 = sum;

            // BL 0x0203BF84
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203BF84u, true);
            ctx.R14 = 0x020BEEC7u;
            PushActiveCall(0x020BEEC6u);
            FUN_0203BF84(ctx);
            PopActiveCall();

            // Check for early return from a called function during unwinding
            if (IsUnwinding) { if (!TryResumeAt(0x020BEEC6u)) { return; } }
        L2:

            // POP
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BEEC0u, 2, true);
            // MOVS r0, r4
            uint x6 = ctx.R4; uint x7 = 0u; uint x8 = x6 + x7;
            // The object address is left in R0 as the return value, with the same flag rule as the
            // earlier MOVS.
            ctx.N = (int)x8 < 0; ctx.Z = x8 == 0u;
            ctx.C = x8 < x6; ctx.V = (((x6 ^ x8) & (x7 ^ x8)) >> 31) != 0u;
            ctx.R0 = x8;

            // POP {r4, pc}
            uint __src12 = ctx.R13;
            uint __addr12 = __src12;
            ctx.R4 = Memory.Read32(__addr12);
            uint __newPC12 = Memory.Read32(__addr12 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr12, 2, false);
            ctx.R13 = __src12 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__newPC12, (__newPC12 & 1u) != 0u);
            // A popped PC equal to callerLr is the ordinary return. Anything else means the saved
            // R14 on the emulated stack was changed while the calls ran.
            if ((__newPC12 & ~1u) != callerLr) {
                // A return to the point after the member call re-enters this method at L0 rather
                // than leaving it.
                if ((__newPC12 & ~1u) == 0x020BEEB4u) {
                    goto L0;
                } else if ((__newPC12 & ~1u) - 0x020BEE92u < 0x4Au) {
                    // Unsigned subtraction folds both bounds into one test. Targets from
                    // 0x020BEE92 to 0x020BEEDB lie inside this method and cannot be entered there,
                    // so they raise. The entry 0x020BEE90 itself gives 0x020BEE90 - 0x020BEE92 =
                    // 0xFFFFFFFE, fails the test, and is taken as an ordinary indirect jump.
                    throw JumpError("FUN_020BEE90", 0x020BEEC8u, __newPC12);
                }
                // Any other target runs as an indirect jump. TailJump then continues toward the
                // original caller, using the R14 captured before that jump.
                uint __retLR12 = ctx.R14; IndirectJump(ctx, __newPC12); TailJump(ctx, __retLR12, callerLr);
            }
            // The CPSR T bit (0x20) is taken from bit 0 of the return address. For example, the
            // return address = 0x020BEEB5 sets it and the return address = 0x020BEEB4 clears it.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__newPC12 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// The sequence matches FUN_020BEE90 with one added step: after FUN_0203BF84 the object
        /// also goes to FUN_0205799C. That step adds a fourth resume point.
        /// </summary>
        public static void FUN_020BEEDC(RecompContext ctx) {
            NoteEntry(0x020BEEDCu);
            var callerLr = ctx.R14 & ~1u;
            if (HasPendingResume) {
                if (TakePendingResume(0x020BEF00u)) goto L0;
                if (TakePendingResume(0x020BEF08u)) goto L1;
                if (TakePendingResume(0x020BEF12u)) goto L2;
                if (TakePendingResume(0x020BEF18u)) goto L3;
            }
            // PUSH
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEEC0u, 2, true) + CPUTiming.FetchCycles(0x020BEEE0u, 13, true);
            NoteBlock(ctx, 0x020BEEDCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x020BEEDCu); }

            uint __pushSrc13 = ctx.R13;
            uint __pushAddr13 = __pushSrc13 - 8u;
            Memory.Write32(__pushAddr13, ctx.R4);
            Memory.Write32(__pushAddr13 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__pushAddr13, 2, true);
            ctx.R13 = __pushSrc13 - 8u;

            // MOV r4, r0
            ctx.R4 = ctx.R0;

            // LDR r0, =0x020CCB7C
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BEF1Cu);
            ctx.R0 = 0x020CCB7Cu; // const32
            // LDR r1, =0x020CCBEC
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BEF20u);
            ctx.R1 = 0x020CCBECu; // const32
            // STR r0, [r4, #0]
            Memory.Write32(ctx.R4, ctx.R0);

            // LDR r0, =0x020CCBC0
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BEF24u);
            ctx.R0 = 0x020CCBC0u; // const32
            // STR r0, [r4, #0x44]
            Memory.Write32(ctx.R4 + 68, ctx.R0);

            // MOV r0, r4
            ctx.R0 = ctx.R4;

            // ADD r0, r0, #0x94
            ctx.R0 = ctx.R0 + 148;

            // STR r1, [r0, #0]
            Memory.Write32(ctx.R0, ctx.R1);

            // MOV r0, r4
            ctx.R0 = ctx.R4;

            // ADD r0, r0, #0xdc
            ctx.R0 = ctx.R0 + 220;

            // LDR r0, [r0, #0]
            ctx.R0 = Loads.Word(ctx.R0);
            uint rn = ctx.R0; uint rb = 0u;

            // CMP r0, #0
            var __cmp1 = rn - rb;
            ctx.N = (int)__cmp1 < 0;
            ctx.Z = __cmp1 == 0u;
            ctx.C = rn >= rb;
            ctx.V = (((rn ^ rb) & (rn ^ __cmp1)) >> 31) != 0u;

            // BEQ ; goto L0 when eq
            uint dest39;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BEF00u, true);
                goto L0;
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEEE0u, 3, true);
            }

            // LDR r1, [r0, #0]
            ctx.R1 = Loads.Word(ctx.R0);

            // LDR r1, [r1, #0xc]
            ctx.R1 = Loads.Word(ctx.R1 + 12);

            // BLX r1
            dest39 = ctx.R1;
            ctx.R14 = 0x020BEF01u;
            Scheduler.Cycles += CPUTiming.JumpCycles(dest39, (dest39 & 1u) != 0u);
            ctx.R14 = 0x020BEF01u;
            Recomp.LookupFunc(dest39)(ctx);

            // Check for early return from a called function during unwinding
            if (IsUnwinding) { if (!TryResumeAt(0x020BEF00u)) { return; } }
        L0:

            // ADDS r0, r4, #0x44
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEF00u, 4, true);
            ctx.R0 = ctx.R4;
            uint ab = ctx.R0; uint ac = 68u; uint asum = ab + ac;
            ctx.N = (int)asum < 0; ctx.Z = asum == 0u;
            ctx.C = asum < ab; ctx.V = (((ab ^ asum) & (ac ^ asum)) >> 31) != 0u;
            ctx.R0 = asum;

            // BL 0x020BEE38
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BEE38u, true);
            ctx.R14 = 0x020BEF09u;
            PushActiveCall(0x020BEF08u);
            FUN_020BEE38(ctx);
            PopActiveCall();

            // Check for early return from a called function during unwinding
            if (IsUnwinding) { if (!TryResumeAt(0x020BEF08u)) { return; } }
        L1:

            // LDR r0, =0x020FC434
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEF00u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BEF28u);
            ctx.R0 = 0x020FC434u; // const32
            // STR r0, [r4, #0]
            Memory.Write32(ctx.R4, ctx.R0);
            uint sl = ctx.R4; uint r12 = 0u; uint sum = sl + r12;
            ctx.N = (int)sum < 0; ctx.Z = sum == 0u;
            ctx.C = sum < sl; ctx.V = (((sl ^ sum) & (r12 ^ sum)) >> 31) != 0u;
            ctx.R0 = sum;

            // BL 0x0203BF84
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203BF84u, true);
            ctx.R14 = 0x020BEF13u;
            PushActiveCall(0x020BEF12u);
            FUN_0203BF84(ctx);
            PopActiveCall();

            // Check for early return from a called function during unwinding
            if (IsUnwinding) { if (!TryResumeAt(0x020BEF12u)) { return; } }
        L2:

            // MOVS r0, r4
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEF00u, 3, true);
            // FUN_0205799C receives the object after offset 0 already holds 0x020FC434.
            uint tb = ctx.R4; uint tc = 0u; uint sum2 = tb + tc;
            ctx.N = (int)sum2 < 0; ctx.Z = sum2 == 0u;
            ctx.C = sum2 < tb; ctx.V = (((tb ^ sum2) & (tc ^ sum2)) >> 31) != 0u;
            ctx.R0 = sum2;

            // BL 0x0205799C
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
            ctx.R14 = 0x020BEF19u;
            PushActiveCall(0x020BEF18u);
            FUN_0205799C(ctx);
            PopActiveCall();

            // Check for early return from a called function during unwinding
            if (IsUnwinding) { if (!TryResumeAt(0x020BEF18u)) { return; } }
        L3:

            // POP
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BEF00u, 2, true);
            // MOVS r0, r4
            uint x6 = ctx.R4; uint x7 = 0u; uint x8 = x6 + x7;
            ctx.N = (int)x8 < 0; ctx.Z = x8 == 0u;
            ctx.C = x8 < x6; ctx.V = (((x6 ^ x8) & (x7 ^ x8)) >> 31) != 0u;
            ctx.R0 = x8;

            // POP {r4, pc}
            uint __src18 = ctx.R13;
            uint __addr18 = __src18;
            ctx.R4 = Memory.Read32(__addr18);
            uint __newPC18 = Memory.Read32(__addr18 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr18, 2, false);
            ctx.R13 = __src18 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__newPC18, (__newPC18 & 1u) != 0u);
            if ((__newPC18 & ~1u) != callerLr) {
                if ((__newPC18 & ~1u) == 0x020BEF00u) {
                    goto L0;
                } else if ((__newPC18 & ~1u) - 0x020BEEDEu < 0x4Eu) {
                    // The internal range here runs from 0x020BEEDE to 0x020BEF2B (0x4E bytes),
                    // which is four bytes longer than in the other two variants because of the
                    // added call.
                    throw JumpError("FUN_020BEEDC", 0x020BEF1Au, __newPC18);
                }
                uint __retLR18 = ctx.R14; IndirectJump(ctx, __newPC18); TailJump(ctx, __retLR18, callerLr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__newPC18 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// The steps match FUN_020BEE90, with its own return addresses and cycle costs.
        /// </summary>
        public static void FUN_020BEF2C(RecompContext ctx) {
            NoteEntry(0x020BEF2Cu);
            var callerLr = ctx.R14 & ~1u;
            if (HasPendingResume) {
                if (TakePendingResume(0x020BEF50u)) goto L0;
                if (TakePendingResume(0x020BEF58u)) goto L1;
                if (TakePendingResume(0x020BEF62u)) goto L2;
            }
            // PUSH
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEF20u, 10, true) + CPUTiming.FetchCycles(0x020BEF40u, 5, true);
            NoteBlock(ctx, 0x020BEF2Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x020BEF2Cu); }

            uint __pushSrc25 = ctx.R13;
            uint __pushAddr25 = __pushSrc25 - 8u;
            Memory.Write32(__pushAddr25, ctx.R4);
            Memory.Write32(__pushAddr25 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__pushAddr25, 2, true);
            ctx.R13 = __pushSrc25 - 8u;

            // MOV r4, r0
            ctx.R4 = ctx.R0;

            // LDR r0, =0x020CCB7C
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BEF68u);
            ctx.R0 = 0x020CCB7Cu; // const32
            // LDR r1, =0x020CCBEC
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BEF6Cu);
            ctx.R1 = 0x020CCBECu; // const32
            // STR r0, [r4, #0]
            Memory.Write32(ctx.R4, ctx.R0);

            // LDR r0, =0x020CCBC0
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BEF70u);
            ctx.R0 = 0x020CCBC0u; // const32
            // STR r0, [r4, #0x44]
            Memory.Write32(ctx.R4 + 68, ctx.R0);

            // MOV r0, r4
            ctx.R0 = ctx.R4;

            // ADD r0, r0, #0x94
            ctx.R0 = ctx.R0 + 148;

            // STR r1, [r0, #0]
            Memory.Write32(ctx.R0, ctx.R1);

            // MOV r0, r4
            ctx.R0 = ctx.R4;

            // ADD r0, r0, #0xdc
            ctx.R0 = ctx.R0 + 220;

            // LDR r0, [r0, #0]
            ctx.R0 = Loads.Word(ctx.R0);
            uint rn = ctx.R0; uint rb = 0u;

            // CMP r0, #0
            var __cmp1 = rn - rb;
            ctx.N = (int)__cmp1 < 0;
            ctx.Z = __cmp1 == 0u;
            ctx.C = rn >= rb;
            ctx.V = (((rn ^ rb) & (rn ^ __cmp1)) >> 31) != 0u;

            // BEQ ; goto L0 when eq
            uint dest39;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BEF50u, true);
                goto L0;
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEF40u, 3, true);
            }

            // LDR r1, [r0, #0]
            ctx.R1 = Loads.Word(ctx.R0);

            // LDR r1, [r1, #0xc]
            ctx.R1 = Loads.Word(ctx.R1 + 12);

            // BLX r1
            dest39 = ctx.R1;
            ctx.R14 = 0x020BEF51u;
            Scheduler.Cycles += CPUTiming.JumpCycles(dest39, (dest39 & 1u) != 0u);
            ctx.R14 = 0x020BEF51u;
            Recomp.LookupFunc(dest39)(ctx);

            // Check for early return from a called function during unwinding
            if (IsUnwinding) { if (!TryResumeAt(0x020BEF50u)) { return; } }
        L0:

            // ADDS r0, r4, #0x44
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEF40u, 4, true);
            ctx.R0 = ctx.R4;
            uint ab = ctx.R0; uint ac = 68u; uint asum = ab + ac;
            ctx.N = (int)asum < 0; ctx.Z = asum == 0u;
            ctx.C = asum < ab; ctx.V = (((ab ^ asum) & (ac ^ asum)) >> 31) != 0u;
            ctx.R0 = asum;

            // BL 0x020BEE38
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BEE38u, true);
            ctx.R14 = 0x020BEF59u;
            PushActiveCall(0x020BEF58u);
            FUN_020BEE38(ctx);
            PopActiveCall();

            // Check for early return from a called function during unwinding
            if (IsUnwinding) { if (!TryResumeAt(0x020BEF58u)) { return; } }
        L1:

            // LDR r0, =0x020FC434
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEF40u, 4, true) + CPUTiming.FetchCycles(0x020BEF60u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BEF74u);
            ctx.R0 = 0x020FC434u; // const32
            // STR r0, [r4, #0]
            Memory.Write32(ctx.R4, ctx.R0);
            uint sl = ctx.R4; uint r12 = 0u; uint sum = sl + r12;
            ctx.N = (int)sum < 0; ctx.Z = sum == 0u;
            ctx.C = sum < sl; ctx.V = (((sl ^ sum) & (r12 ^ sum)) >> 31) != 0u;
            ctx.R0 = sum;

            // BL 0x0203BF84
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203BF84u, true);
            ctx.R14 = 0x020BEF63u;
            PushActiveCall(0x020BEF62u);
            FUN_0203BF84(ctx);
            PopActiveCall();

            // Check for early return from a called function during unwinding
            if (IsUnwinding) { if (!TryResumeAt(0x020BEF62u)) { return; } }
        L2:

            // POP
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BEF60u, 2, true);
            // MOVS r0, r4
            uint x6 = ctx.R4; uint x7 = 0u; uint x8 = x6 + x7;
            ctx.N = (int)x8 < 0; ctx.Z = x8 == 0u;
            ctx.C = x8 < x6; ctx.V = (((x6 ^ x8) & (x7 ^ x8)) >> 31) != 0u;
            ctx.R0 = x8;

            // POP {r4, pc}
            uint __src24 = ctx.R13;
            uint __addr24 = __src24;
            ctx.R4 = Memory.Read32(__addr24);
            uint __newPC24 = Memory.Read32(__addr24 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr24, 2, false);
            ctx.R13 = __src24 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__newPC24, (__newPC24 & 1u) != 0u);
            if ((__newPC24 & ~1u) != callerLr) {
                if ((__newPC24 & ~1u) == 0x020BEF50u) {
                    goto L0;
                } else if ((__newPC24 & ~1u) - 0x020BEF2Eu < 0x4Au) {
                    // The internal range here runs from 0x020BEF2E to 0x020BEF77.
                    throw JumpError("FUN_020BEF2C", 0x020BEF64u, __newPC24);
                }
                uint __retLR24 = ctx.R14; IndirectJump(ctx, __newPC24); TailJump(ctx, __retLR24, callerLr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__newPC24 & 1u) << 5), 0xFF);
        }
    }
}
