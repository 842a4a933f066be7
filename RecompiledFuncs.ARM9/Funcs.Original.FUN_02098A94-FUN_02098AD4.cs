/*
 * Three ARM9 routines run instruction by instruction against the RecompContext register file:
 * flags, registers, stack and memory go through Memory and Loads, and each step's cost is added to
 * Scheduler.Cycles. FUN_02098A94 tests a flag word and a pointer word through R0 and returns 0 or
 * 1 in R0. FUN_02098ABC computes the address of an element in a 288-byte-stride array and jumps on
 * to a fixed target. FUN_02098AD4 reads two byte tables with a 176-byte stride and may call
 * FUN_02098988 and then FUN_0209B574. Each routine returns only when the return address matches
 * the link value captured at entry; any other address goes through runtime dispatch.
 */
using RecompContext = LibRecomp.RecompContext;
using Recomp = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Returns R0 = 1 when bit 0 of the word at R0+104 is clear, or when it is set and the
            /// word at R0+132 is zero; otherwise returns R0 = 0. For example, a flag word of 5 has
            /// bit 0 set, so the result depends on the word at R0+132.
            /// </summary>
            public static void FUN_02098A94(RecompContext ctx)
            {
                Recomp.NoteEntry(34179732u);
                // The entry link value, with the Thumb bit masked off. Every return site compares
                // its target against this value to decide between a plain return and runtime
                // dispatch.
                uint __link = ctx.R14 & 4294967294u;
                // A pending resume re-enters the routine at the block whose address matches it,
                // skipping the entry cost and the event check. Each candidate is tried in the
                // order listed.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34179746u)) goto L_2098AA2;
                    if (Recomp.TakePendingResume(34179748u)) goto L_2098AA4;
                    if (Recomp.TakePendingResume(34179764u)) goto L_2098AB4;
                    if (Recomp.TakePendingResume(34179768u)) goto L_2098AB8;
                }
                // Each block charges its fetch cost before doing any work, so the event check just
                // below sees the cost already added.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34179712u, 5, true);
                /* 02098A94 */ Recomp.NoteBlock(ctx, 34179732u);
                // Queued scheduler events run once the cycle count reaches NextEvent, before any
                // register is touched.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34179732u);
                /* 02098A94: LDR R1, [R0, #104]         */
                ctx.R1 = Loads.Word(ctx.R0 + 104u);
                /* 02098A98: MOV R1, R1, LSL #31        */
                ctx.R1 = ctx.R1 << 31;
                /* 02098A9C: MOV R1, R1, LSR #31        */
                ctx.R1 = ctx.R1 >> 31;
                /* 02098AA0: CMP R1, #1                 */
                {
                    // The compare is against 1, so Z is set only when the isolated bit 0 equals 1.
                    // This compare updates only Z.
                    uint __cmp_result = ctx.R1 - 1u;
                    ctx.Z = __cmp_result == 0u;
                }
                /* 02098AA4: BEQ 0x2098AC4              */  // Taken
                if (!ctx.Z)
                {
                    // Bit 0 is clear, so the branch is not taken. Control falls into the next
                    // block, which sets R1 to 0, and the routine ends up returning 1.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34179746u, true);
                }
                else
                {
                    // Bit 0 is set, so R1 becomes 1. The jump to L_2098AA4 then skips the block
                    // that would clear R1 to 0.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34179712u, 1, true) + CPUTiming.FetchCycles(34179744u, 1, true);
                    /* 02098AA8: MOV R1, #1                 */
                    ctx.R1 = 1u;
                    /* 02098AAC: B 0x2098AA4                */
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34179748u, true);
                    goto L_2098AA4;
                }
            // Reached either by falling through with bit 0 clear or by a resume. R1 = 0 makes the
            // next compare send control to the block that returns 1.
            L_2098AA2:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34179744u, 1, true);
                /* 02098AA0: MOV R1, #0                 */
                ctx.R1 = 0u;
            // R1 now holds 0 or 1 and picks the path: 0 goes to return 1, and 1 goes on to test
            // the word at R0+132.
            L_2098AA4:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34179744u, 2, true);
                /* 02098AB4: CMP R1, #0                 */
                {
                    // A full compare against zero: C is always true here, and V is always false
                    // because the subtrahend is 0.
                    uint __cmp_lhs = ctx.R1;
                    uint __cmp_rhs = 0u;
                    uint __cmp_result = __cmp_lhs - __cmp_rhs;
                    ctx.Z = __cmp_result == 0u;
                    ctx.C = __cmp_lhs >= __cmp_rhs;
                    ctx.V = (int)((__cmp_lhs ^ __cmp_rhs) & (__cmp_lhs ^ __cmp_result)) < 0;
                }
                /* 02098AB8: BEQ 0x2098ACC              */  // Taken
                if (ctx.Z)
                {
                    // Covers bit 0 clear, through L_2098AA2.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34179768u, true);
                    goto L_2098AB8;
                }
                // R0 still holds the caller's pointer here, so the load reads offset 132 from it.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34179744u, 4, true);
                /* 02098ABC: ADD R0, R0, #132           */
                ctx.R0 = ctx.R0 + 132u;
                /* 02098ABC: LDR R0, [R0]               */
                ctx.R0 = Loads.Word(ctx.R0);
                /* 02098AC0: CMP R0, #0                 */
                {
                    // Z set means the word at R0+132 is zero, which leads to a return of 1. A
                    // nonzero word leads to L_2098AB4 and a return of 0.
                    uint __cmp_lhs = ctx.R0;
                    uint __cmp_rhs = 0u;
                    uint __cmp_result = __cmp_lhs - __cmp_rhs;
                    ctx.Z = __cmp_result == 0u;
                    ctx.C = __cmp_lhs >= __cmp_rhs;
                    ctx.V = (int)((__cmp_lhs ^ __cmp_rhs) & (__cmp_lhs ^ __cmp_result)) < 0;
                }
                /* 02098AC4: BEQ 0x2098AC4              */  // Taken
                if (!ctx.Z)
                {
                    // After the branch cost is added, control falls through to L_2098AB4 and
                    // returns 0.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34179764u, true);
                }
                else
                {
                    // The word is zero, so the routine returns 1.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34179744u, 2, true);
                    /* 02098AC8: MOV R0, #1                 */
                    ctx.R0 = 1u;
                    /* 02098ACC: BX LR                      */
                    {
                        // N and Z are set from the result before returning, so the caller receives
                        // flags that match R0.
                        ctx.N = (int)ctx.R0 < 0;
                        ctx.Z = ctx.R0 == 0u;
                        uint _ll_lr = ctx.R14;
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_ll_lr, (_ll_lr & 1u) != 0u);
                        // The normal case is a return to the captured link. Any other target, such
                        // as a changed R14, goes through the dispatch below.
                        if ((_ll_lr & ~1u) != __link)
                        {
                            /* Impossible cross-function jump -> runtime dispatch */
                            switch (_ll_lr & ~1u)
                            {
                                // A target that is one of this routine's own block addresses
                                // continues inside the routine instead of leaving it.
                                case 34179746u: goto L_2098AA2;
                                case 34179748u: goto L_2098AA4;
                                case 34179764u: goto L_2098AB4;
                                case 34179768u: goto L_2098AB8;
                            }
                            // One unsigned compare covers both bounds, because addresses below the
                            // base wrap to large values. For example, base+6 gives 6 < 38 and
                            // throws, while base−4 wraps and does not.
                            if (((_ll_lr & ~1u) - 34179734u) < 38u)
                            {
                                /* Mid-function block leak into another recompiled function. */
                                throw Recomp.JumpError("FUN_02098A94", 34179762u, _ll_lr);
                            }
                            {
                                // Any other target is run as an indirect jump, followed by a tail
                                // jump that hands control back toward the entry link.
                                uint _pc_link = ctx.R14;
                                Recomp.IndirectJump(ctx, _ll_lr);
                                Recomp.TailJump(ctx, _pc_link, __link);
                            }
                        }
                        // Bit 5 of the CPSR (the Thumb state bit) is set from bit 0 of R14 as the
                        // routine returns.
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                        return;
                    }
                }
            // The return-0 path: bit 0 was set and the word at R0+132 was nonzero. It can also be
            // reached by a resume or by dispatch.
            L_2098AB4:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34179744u, 2, true);
                /* 02098AB4: MOV R0, #0                 */
                ctx.R0 = 0u;
                /* 02098AD0: BX LR                      */
                {
                    // Z ends up set and N clear, because R0 is 0.
                    ctx.N = (int)ctx.R0 < 0;
                    ctx.Z = ctx.R0 == 0u;
                    uint _ll_lr = ctx.R14;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_ll_lr, (_ll_lr & 1u) != 0u);
                    // Same return check as above. Only the error address passed to JumpError
                    // differs, which marks which return site failed.
                    if ((_ll_lr & ~1u) != __link)
                    {
                        /* Impossible cross-function jump -> runtime dispatch */
                        switch (_ll_lr & ~1u)
                        {
                            case 34179746u: goto L_2098AA2;
                            case 34179748u: goto L_2098AA4;
                            case 34179764u: goto L_2098AB4;
                            case 34179768u: goto L_2098AB8;
                        }
                        if (((_ll_lr & ~1u) - 34179734u) < 38u)
                        {
                            /* Mid-function block leak into another recompiled function. */
                            throw Recomp.JumpError("FUN_02098A94", 34179766u, _ll_lr);
                        }
                        {
                            uint _pc_link = ctx.R14;
                            Recomp.IndirectJump(ctx, _ll_lr);
                            Recomp.TailJump(ctx, _pc_link, __link);
                        }
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                    return;
                }
            // The return-1 path: either bit 0 was clear, or the word at R0+132 was zero. The loop
            // only gives dispatch a place to re-enter; every pass returns or throws.
            L_2098AB8:
                for (;;)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34179744u, 2, true);
                    /* 02098AB4: MOV R0, #1                 */
                    ctx.R0 = 1u;
                    /* 02098AD4: BX LR                      */
                    {
                        // With R0 = 1, Z is cleared and N stays clear.
                        ctx.N = (int)ctx.R0 < 0;
                        ctx.Z = ctx.R0 == 0u;
                        uint _ll_lr = ctx.R14;
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_ll_lr, (_ll_lr & 1u) != 0u);
                        if ((_ll_lr & ~1u) != __link)
                        {
                            /* Impossible cross-function jump -> runtime dispatch */
                            switch (_ll_lr & ~1u)
                            {
                                case 34179746u: goto L_2098AA2;
                                case 34179748u: goto L_2098AA4;
                                case 34179764u: goto L_2098AB4;
                                case 34179768u: goto L_2098AB8;
                            }
                            if (((_ll_lr & ~1u) - 34179734u) < 38u)
                            {
                                /* Mid-function block leak into another recompiled function. */
                                throw Recomp.JumpError("FUN_02098A94", 34179770u, _ll_lr);
                            }
                            {
                                uint _pc_link = ctx.R14;
                                Recomp.IndirectJump(ctx, _ll_lr);
                                Recomp.TailJump(ctx, _pc_link, __link);
                            }
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                        return;
                    }
                }
            }
            /// <summary>
            /// Takes an index in R0. It sets R0 to the word at 35288364+20 plus R0×288 and then
            /// jumps to the address in R3. For example, R0 = 3 gives an offset of 864.
            /// </summary>
            public static void FUN_02098ABC(RecompContext ctx)
            {
                Recomp.NoteEntry(34179772u);
                uint __link = ctx.R14 & 4294967294u;
                // Charges the fetch cost for every instruction in the straight-line body at once,
                // since the routine has no branches before the final jump.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34179744u, 2, true) + CPUTiming.FetchCycles(34179776u, 6, true);
                /* 02098ABC */ Recomp.NoteBlock(ctx, 34179772u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34179772u);
                /* 02098ABC: LDR R1, [PC, #140]         */
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34179788u);
                // A constant load from the literal pool: the literal read is charged as a cycle
                // cost, and the register is given its value directly.
                ctx.R1 = 35288364u;
                /* 02098AC0: LDR R3, [PC, #140]         */
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34179792u);
                // This jump target has bit 0 set, so JumpCycles below is told the target runs in
                // Thumb state.
                ctx.R3 = 34190629u;
                /* 02098AC4: LDR R2, [R1, #20]          */
                ctx.R2 = Loads.Word(ctx.R1 + 20u);
                /* 02098AC8: MOV R1, #18                */
                ctx.R1 = 18u;
                /* 02098ACC: MOV R1, R1, LSL #4         */
                ctx.R1 = ctx.R1 << 4;
                /* MUL R1, R0, R1                       */
                {
                    uint __mul_a = ctx.R0;
                    uint __mul_b = ctx.R1;
                    // The product wraps modulo 2^32 when the index is large.
                    uint __mul_r = unchecked(__mul_a * __mul_b);
                    ctx.R1 = __mul_r;
                }
                /* 02098AA0: ADD R0, R2, R1             */
                {
                    uint __add_lhs = ctx.R2;
                    uint __add_rhs = ctx.R1;
                    uint __add_result = __add_lhs + __add_rhs;
                    ctx.N = (int)__add_result < 0;
                    ctx.Z = __add_result == 0;
                    // The carry is set when the unsigned sum wraps past 2^32, which shows up as a
                    // result smaller than the left operand.
                    ctx.C = __add_result < __add_lhs;
                    ctx.V = ((int)((__add_lhs ^ __add_result) & (__add_rhs ^ __add_result)) < 0);
                    ctx.R0 = __add_result;
                }
                /* 02098AD0: BX R3                      */
                uint _ll_lr = ctx.R3;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_ll_lr, (_ll_lr & 1u) != 0u);
                // The jump target in R3 is a fixed constant, so it matches the entry link only
                // when the caller's R14 happens to equal it. Otherwise control takes the indirect
                // path below.
                if ((_ll_lr & ~1u) != __link)
                {
                    /* Impossible cross-function jump -> runtime dispatch */
                    if (((_ll_lr & ~1u) - 34179774u) < 22u)
                    {
                        /* Mid-function block leak into another recompiled function. */
                        throw Recomp.JumpError("FUN_02098ABC", 34179786u, _ll_lr);
                    }
                    {
                        // Control continues at the R3 target with R0 holding the computed element
                        // address.
                        uint _pc_link = ctx.R14;
                        Recomp.IndirectJump(ctx, _ll_lr);
                        Recomp.TailJump(ctx, _pc_link, __link);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                return;
            }
            /// <summary>
            /// Saves R4 and LR, and keeps the caller's R1 in R4. If the byte at 35282676 + R0×176
            /// is nonzero, R0 is advanced by 4. The byte at 35282664 + R0×176 is then passed to
            /// FUN_02098988, and FUN_0209B574 is called with R1 restored only when that call
            /// returns nonzero.
            /// </summary>
            public static void FUN_02098AD4(RecompContext ctx)
            {
                Recomp.NoteEntry(34179796u);
                uint __link = ctx.R14 & 4294967294u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34179816u)) goto L_2098AF0;
                    if (Recomp.TakePendingResume(34179828u)) goto L_2098AFC;
                    if (Recomp.TakePendingResume(34179838u)) goto L_2098B08;
                }
                // Charges the whole first stretch up front: 6 fetches in one line and 3 in the
                // next.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34179776u, 6, true) + CPUTiming.FetchCycles(34179808u, 3, true);
                /* 02098AD4 */ Recomp.NoteBlock(ctx, 34179796u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34179796u);
                /* 02098AD4: STMDB SP!, {R4, LR}        */
                uint __sp = ctx.R13;
                // A full descending push: R4 is stored at SP−8 and LR at SP−4, and SP is updated
                // only after both stores succeed.
                uint __sp_wb = __sp - 8u;
                Memory.Write32(__sp_wb, ctx.R4);
                Memory.Write32(__sp_wb + 4, ctx.R14);
                // SequentialSaving is subtracted, crediting back the cheaper cost of a two-word
                // sequential store.
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_wb, 2, true);
                ctx.R13 = __sp_wb;
                /* 02098AD8: MOV R4, R1                 */
                ctx.R4 = ctx.R1;
                /* 02098AD8: MOV R1, #176               */
                ctx.R1 = 176u;
                /* 02098ADC: MUL R2, R0, R1             */
                {
                    // The caller's index is scaled by a 176-byte stride. For example, R0 = 2 gives
                    // 352.
                    uint __mul_a = ctx.R0;
                    uint __mul_b = ctx.R1;
                    uint __mul_r = unchecked(__mul_a * __mul_b);
                    ctx.R2 = __mul_r;
                }
                /* 02098AF0: LDR R1, [PC, #124]         */
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34179840u);
                ctx.R1 = 35282676u;
                /* 02098AF4: LDRB R1, [R1, R2]          */
                ctx.R1 = Memory.Read8(ctx.R1 + ctx.R2);
                /* 02098AF8: CMP R1, #0                 */
                {
                    uint __cmp_lhs = ctx.R1;
                    uint __cmp_rhs = 0u;
                    uint __cmp_result = __cmp_lhs - __cmp_rhs;
                    ctx.Z = __cmp_result == 0u;
                    ctx.C = __cmp_lhs >= __cmp_rhs;
                    ctx.V = (int)((__cmp_lhs ^ __cmp_rhs) & (__cmp_lhs ^ __cmp_result)) < 0;
                }
                /* 02098AFC: BEQ 0x2098B0C              */  // Taken
                if (ctx.Z)
                {
                    // A zero byte skips the +4 adjustment, so the second table is read at the
                    // caller's own index.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34179816u, true);
                    goto L_2098AF0;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34179808u, 1, true);
                /* 02098AFC: ADD R0, R0, #4             */
                {
                    // For example, index 2 becomes 6, which moves the next read forward by 4×176 =
                    // 704 bytes. Only C and V are updated here.
                    uint __add_lhs = ctx.R0;
                    uint __add_rhs = 4u;
                    uint __add_result = ctx.R0 = __add_lhs + __add_rhs;
                    ctx.C = __add_result < __add_lhs;
                    ctx.V = ((int)((__add_lhs ^ __add_result) & (__add_rhs ^ __add_result)) < 0);
                }
            // The index in R0 is either the original value or the value advanced by 4. It is
            // scaled again by 176 for the second byte table.
            L_2098AF0:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34179808u, 6, true);
                /* 02098B00: MOV R1, #176               */
                ctx.R1 = 176u;
                /* 02098B04: MUL R1, R0, R1             */
                {
                    uint __mul_a = ctx.R0;
                    uint __mul_b = ctx.R1;
                    uint __mul_r = unchecked(__mul_a * __mul_b);
                    ctx.R1 = __mul_r;
                }
                // N and Z are set from the product, as a flag-setting multiply would do.
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34179844u);
                /* 02098B08: LDR R0, [PC, #100]         */
                ctx.R0 = 35282664u;
                /* 02098B0C: LDRB R0, [R0, R1]          */
                ctx.R0 = Memory.Read8(ctx.R0 + ctx.R1);
                // The call's branch cost is charged before R14 is set up and the callee runs.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34179464u, true);
                /* 02098A0C: BL 0x2098988               */
                ctx.R14 = 34179829u;
                // The active-call stack brackets the callee, which lets an unwind resume at this
                // call site.
                Recomp.PushActiveCall(34179828u);
                FUN_02098988(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and this site cannot take the resume, the routine
                // returns at once without running the epilogue that pops the stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34179828u)) return;
            // R0 now holds the result of FUN_02098988. A zero result skips the second call.
            L_2098AFC:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34179808u, 2, true);
                /* 02098AFC: CMP R0, #0                 */
                {
                    uint __cmp_lhs = ctx.R0;
                    uint __cmp_rhs = 0u;
                    uint __cmp_result = __cmp_lhs - __cmp_rhs;
                    ctx.N = (int)__cmp_result < 0;
                    ctx.Z = __cmp_result == 0;
                    ctx.C = __cmp_lhs >= __cmp_rhs;
                    ctx.V = (int)((__cmp_lhs ^ __cmp_rhs) & (__cmp_lhs ^ __cmp_result)) < 0;
                }
                /* 02098B08: BEQ 0x2098B1C              */  // Taken
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34179838u, true);
                    goto L_2098B08;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34179808u, 3, true);
                /* 02098B0C: ADDS R1, R4, #0            */
                {
                    // Adding zero copies the saved caller R1 back into R1 and sets flags from it;
                    // C and V always come out clear.
                    uint __add_lhs = ctx.R4;
                    uint __add_rhs = 0u;
                    uint __add_result = __add_lhs + __add_rhs;
                    ctx.N = (int)__add_result < 0;
                    ctx.Z = __add_result == 0;
                    ctx.C = __add_result < __add_lhs;
                    ctx.V = ((int)((__add_lhs ^ __add_result) & (__add_rhs ^ __add_result)) < 0);
                    ctx.R1 = __add_result;
                }
                // The saved R1 is the only argument restored for FUN_02098AD4's second call. R0
                // still holds the nonzero result of FUN_02098988.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34190708u, true);
                /* 02098B10: BL 0x209B574               */
                ctx.R14 = 34179839u;
                Recomp.PushActiveCall(34179838u);
                FUN_0209B574(ctx);
                Recomp.PopActiveCall();
                // The second call uses the same unwind rule: if the resume cannot be taken here,
                // the routine leaves without popping the stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34179838u)) return;
            // The shared epilogue, reached after the second call, by skipping it, or by a resume.
            L_2098B08:
                for (;;)
                {
                    // The extra cycle covers the load-multiple on top of its fetch.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34179808u, 1, true) + 1L;
                    /* 02098B14: LDMIA SP!, {R4, LR}        */
                    {
                        // Restores R4 and reads the saved LR from the frame pushed at entry, then
                        // frees 8 bytes of stack.
                        uint __ldm_sp = ctx.R13;
                        ctx.R4 = Memory.Read32(__ldm_sp);
                        uint __ldm_lr = Memory.Read32(__ldm_sp + 4);
                        NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__ldm_sp, 2, false);
                        ctx.R13 = __ldm_sp + 8;
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__ldm_lr, (__ldm_lr & 1u) != 0u);
                        // The popped LR is checked against the entry link. If the frame held a
                        // different value, control goes through dispatch instead of a plain
                        // return.
                        if ((__ldm_lr & ~1u) != __link)
                        {
                            /* Impossible cross-function jump -> runtime dispatch */
                            switch (__ldm_lr & ~1u)
                            {
                                // Only blocks that have labels can be re-entered; any other
                                // in-range target throws below.
                                case 34179816u: goto L_2098AF0;
                                case 34179838u: goto L_2098B08;
                            }
                            // Fifty bytes from just past the entry cover the routine's body. A
                            // target inside them that has no label cannot be continued here.
                            if (((__ldm_lr & ~1u) - 34179798u) < 50u)
                            {
                                /* Mid-function block leak into another recompiled function. */
                                throw Recomp.JumpError("FUN_02098AD4", 34179838u, __ldm_lr);
                            }
                            {
                                uint _pc_link = ctx.R14;
                                Recomp.IndirectJump(ctx, __ldm_lr);
                                Recomp.TailJump(ctx, _pc_link, __link);
                            }
                        }
                        // The Thumb state bit is taken from the popped LR, not from R14. R14 still
                        // holds the last call's return address at this point.
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__ldm_lr & 1u) << 5), 255);
                        return;
                    }
                }
            }
        }
    }
}
