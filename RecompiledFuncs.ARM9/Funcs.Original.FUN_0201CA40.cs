namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
            /// <summary>
            /// Takes the output record in ctx.R0 (kept in R10), the list head in ctx.R1 (kept in
            /// R9) and the table index in ctx.R2 (kept in R8), and returns 0 or 1 in ctx.R0; R3
            /// through R11 come back from the pushed frame on every exit.
            /// </summary>
            public static void FUN_0201CA40(LibRecomp.RecompContext ctx) {
            NoteEntry(0x0201CA40);
            // Entry return address with its Thumb bit cleared; each exit compares the popped
            // return address against it to choose between a plain return and the jump dispatch.
            uint __retLR = ctx.R14 & ~1u;
            // With a resume pending, control jumps straight to the matching label and skips the
            // prologue; those labels later pop the frame at ctx.R13, so the stack must already
            // hold the frame pushed by the earlier run.
            if (HasPendingResume) {
                if (TakePendingResume(0x0201CAA8u)) goto L_0201caa8;
                if (TakePendingResume(0x0201CAB4u)) goto L_0201cab4;
                if (TakePendingResume(0x0201CAC0u)) goto L_0201cac0;
                if (TakePendingResume(0x0201CACCu)) goto L_0201cacc;
                if (TakePendingResume(0x0201CADCu)) goto L_0201cadc;
                if (TakePendingResume(0x0201CB14u)) goto L_0201cb14;
                if (TakePendingResume(0x0201CB1Cu)) goto L_0201cb1c;
                if (TakePendingResume(0x0201CB68u)) goto L_0201cb68;
                if (TakePendingResume(0x0201CB74u)) goto L_0201cb74;
                if (TakePendingResume(0x0201CB88u)) goto L_0201cb88;
                if (TakePendingResume(0x0201CB98u)) goto L_0201cb98;
                if (TakePendingResume(0x0201CBE0u)) goto L_0201cbe0;
                if (TakePendingResume(0x0201CBF8u)) goto L_0201cbf8;
                if (TakePendingResume(0x0201CC08u)) goto L_0201cc08;
                if (TakePendingResume(0x0201CC20u)) goto L_0201cc20;
                if (TakePendingResume(0x0201CC24u)) goto L_0201cc24;
                if (TakePendingResume(0x0201CC3Cu)) goto L_0201cc3c;
                if (TakePendingResume(0x0201CC54u)) goto L_0201cc54;
                if (TakePendingResume(0x0201CC6Cu)) goto L_0201cc6c;
                if (TakePendingResume(0x0201CCCCu)) goto L_0201cccc;
                if (TakePendingResume(0x0201CD54u)) goto L_0201cd54;
                if (TakePendingResume(0x0201CD6Cu)) goto L_0201cd6c;
                if (TakePendingResume(0x0201CD7Cu)) goto L_0201cd7c;
                if (TakePendingResume(0x0201CD9Cu)) goto L_0201cd9c;
                if (TakePendingResume(0x0201CDC8u)) goto L_0201cdc8;
                if (TakePendingResume(0x0201CDCCu)) goto L_0201cdcc;
                if (TakePendingResume(0x0201CDD8u)) goto L_0201cdd8;
                if (TakePendingResume(0x0201CE04u)) goto L_0201ce04;
                if (TakePendingResume(0x0201CE08u)) goto L_0201ce08;
                if (TakePendingResume(0x0201CE14u)) goto L_0201ce14;
                if (TakePendingResume(0x0201CE24u)) goto L_0201ce24;
            }
            // Charges the fetch of the first eight instructions, records the block and lets due
            // scheduler events run before any register or memory work.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CA40u, 8, false);
            NoteBlock(ctx, 0x0201CA40u);
            if (Scheduler.Cycles >= NextEvent) {
                HandleEvents(ctx, 0x0201CA40u);
            }
            uint r13 = ctx.R13;
            {
                // Pushes R3–R11 and R14 as ten words below the stack pointer, with the lowest
                // register at the lowest address; every exit reads them back at offsets 0 to 36 in
                // the same order, and the return address sits at +36.
                uint spBase = r13 - 40u;
                Write32(spBase, ctx.R3);
                Write32(spBase + 4u, ctx.R4);
                Write32(spBase + 8u, ctx.R5);
                Write32(spBase + 12u, ctx.R6);
                Write32(spBase + 16u, ctx.R7);
                Write32(spBase + 20u, ctx.R8);
                Write32(spBase + 24u, ctx.R9);
                Write32(spBase + 28u, ctx.R10);
                Write32(spBase + 32u, ctx.R11);
                Write32(spBase + 36u, ctx.R14);
                // The ten stores are charged as one sequential burst, so the saving for
                // consecutive words is subtracted from the running cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spBase, 10, true);
            }
            // The stack pointer drops only after all ten stores, so the 40-byte frame sits
            // directly above the 112-byte local area reserved next.
            ctx.R13 = r13 - 40u;
            // Reserves 112 bytes of locals: SP+0 and SP+12 are 12-byte holding slots, and SP+24 to
            // SP+111 is an 88-byte record that node functions fill during the blending pass.
            ctx.R13 = (uint)((int)ctx.R13 - 112);
            {
            // N and Z come from the list head alone; the three moves that follow leave the flags
            // alone, so Z still means a null head at the conditional exit.
            uint a = ctx.R1;
            ctx.N = ((int)a) < 0;
            ctx.Z = (a == 0);
            }
            {
            // Arguments move into callee-saved registers (R9 list cursor, R10 output record, R8
            // table index) so they survive the calls made later.
            uint value = ctx.R1;
            ctx.R9 = value;
            }
            {
            uint value = ctx.R0;
            ctx.R10 = value;
            }
            {
            uint value = ctx.R2;
            ctx.R8 = value;
            }
            // For a null head, these three Z-guarded statements work as one exit: they free the
            // locals, set the return value to 0 and pop the frame; C, N and V are not consulted.
            if (ctx.Z) { ctx.R13 += 112u; }
            if (ctx.Z) { ctx.R0 = 0x00000000u; }
            if (ctx.Z) {
                Scheduler.Cycles += 1;
                {
                    uint frame = ctx.R13;
                    uint addr = frame;
                    // Restores R3–R11 from the frame and takes the saved R14 at +36 as the return
                    // address.
                    ctx.R3 = Read32(addr + 0u);
                    ctx.R4 = Read32(addr + 4u);
                    ctx.R5 = Read32(addr + 8u);
                    ctx.R6 = Read32(addr + 12u);
                    ctx.R7 = Read32(addr + 16u);
                    ctx.R8 = Read32(addr + 20u);
                    ctx.R9 = Read32(addr + 24u);
                    ctx.R10 = Read32(addr + 28u);
                    ctx.R11 = Read32(addr + 32u);
                    uint ret = Read32(addr + 36u);
                    // The block load is charged as a sequential burst, like the push.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 10, false);
                    ctx.R13 = frame + 40u;
                    // Charges the jump to the popped address, in Thumb mode when bit 0 is set.
                    Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1) != 0);
                    // Only a popped address that differs from the entry link is dispatched; an
                    // unchanged saved R14 falls through to the CPSR update and a plain return.
                    if ((ret & ~1u) != __retLR) {
                    // A popped address that names one of this method's labels continues at that
                    // label within the same call.
                    switch (ret & ~1u) {
                    case 0x0201CAA8:
                        goto L_0201caa8;
                    case 0x0201CAB4:
                        goto L_0201cab4;
                    case 0x0201CAC0:
                        goto L_0201cac0;
                    case 0x0201CACC:
                        goto L_0201cacc;
                    case 0x0201CADC:
                        goto L_0201cadc;
                    case 0x0201CB14:
                        goto L_0201cb14;
                    case 0x0201CB1C:
                        goto L_0201cb1c;
                    case 0x0201CB68:
                        goto L_0201cb68;
                    case 0x0201CB74:
                        goto L_0201cb74;
                    case 0x0201CB98:
                        goto L_0201cb98;
                    case 0x0201CBE0:
                        goto L_0201cbe0;
                    case 0x0201CC08:
                        goto L_0201cc08;
                    case 0x0201CC24:
                        goto L_0201cc24;
                    case 0x0201CCCC:
                        goto L_0201cccc;
                    case 0x0201CD54:
                        goto L_0201cd54;
                    case 0x0201CD6C:
                        goto L_0201cd6c;
                    case 0x0201CD7C:
                        goto L_0201cd7c;
                    case 0x0201CDCC:
                        goto L_0201cdcc;
                    case 0x0201CDD8:
                        goto L_0201cdd8;
                    case 0x0201CE08:
                        goto L_0201ce08;
                    case 0x0201CE14:
                        goto L_0201ce14;
                    default:
                        // Unsigned range check covering 0x0201CA42..0x0201CE2F: an address inside
                        // this method that is not a listed label raises JumpError tagged with this
                        // exit's location. Example: 0x0201CA40 gives 0x0201CA40 − 0x0201CA42 =
                        // 0xFFFFFFFE, which fails the test and takes the indirect path.
                        if ((ret & ~1u) - 0x0201CA42u < 0x3EE) {
                            throw JumpError("FUN_0201CA40", 0x0201CA5Cu, ret);
                        }
                        // Not found in branch list, use an indirect call (branch list may be incomplete)
                        uint link = ctx.R14;
                        IndirectJump(ctx, ret);
                        TailJump(ctx, link, __retLR);
                        break;
                    }
                    }
                    // CPSR bit 5 is set from bit 0 of the popped return address
                    // before leaving.
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ret & 0x00000001u) << 5), 0xff);
                    return;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CA60u, 3, false);
            {
            // The word at node+16 links to the next node. A non-null link sends control to the
            // multi-node path at L_0201cacc, so a list of two or more nodes never uses the
            // single-node checks below, even when only one node qualifies.
            uint loaded = Loads.Word(ctx.R9 + 16u);
            ctx.R2 = loaded;
            }
            {
            uint a = ctx.R2;
            ctx.Z = (a == 0);
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201CACCu, false);
                goto L_0201cacc;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CA60u, 3, false);
            {
            // The byte at node+25 is the entry count. The unsigned compare sends any index at or
            // above it to the return-0 exit; for example, count 3 with index 3 sets C and returns
            // 0, while index 2 continues.
            uint loaded = Read8(ctx.R9 + 25u);
            ctx.R2 = loaded;
            }
            {
            uint a = ctx.R8;
            uint b = ctx.R2;
            uint c = a - b;
            ctx.N = (((int)c) < 0);
            ctx.Z = (c == 0);
            ctx.C = (a >= b);
            ctx.V = ((((a ^ b) & (a ^ c)) >> 31) & 1) != 0;
            }
            if (ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201CAC0u, false);
                goto L_0201cac0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CA60u, 2, false);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CA80u, 3, false);
            {
            // The entry address is node + 26 + 2 × index, so index 2 reads the halfword at
            // node+30.
            ctx.R2 = ctx.R9 + (ctx.R8 << 1);
            {
            uint loaded = Loads.Halfword(ctx.R2 + 26u);
            ctx.R4 = loaded;
            }
            }
            {
            uint a = ctx.R4;
            // Bits 8–9 of the entry must be exactly 01. For example, 0x0105 masks to 0x100 and
            // passes, while 0x0305 or 0x0005 branch to the return-0 exit at L_0201cab4.
            uint r = a & 0x00000300u;
            ctx.R2 = r;
            }
            {
            uint a = ctx.R2;
            uint b = 0x00000100u;
            uint c = a - b;
            ctx.N = (((int)c) < 0);
            ctx.Z = (c == 0);
            ctx.C = (a >= b);
            ctx.V = ((((a ^ b) & (a ^ c)) >> 31) & 1) != 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201CAB4u, false);
                goto L_0201cab4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CA80u, 5, false);
            {
            // The word at node+12 is the address called for a qualifying entry. Zero takes a
            // return-0 exit built from the same three Z-guarded statements as the null-head case.
            uint loaded = Loads.Word(ctx.R9 + 12u);
            ctx.R3 = loaded;
            }
            {
            uint a = ctx.R3;
            uint b = 0x00000000u;
            uint c = a - b;
            ctx.N = (((int)c) < 0);
            ctx.Z = (c == 0);
            ctx.C = (a >= b);
            ctx.V = ((((a ^ b) & (a ^ c)) >> 31) & 1) != 0;
            }
            // Zero function pointer on the lone node: the same conditional exit as for a null
            // head, with JumpError location 0x0201CA9C.
            if (ctx.Z) { ctx.R13 += 112u; }
            if (ctx.Z) { ctx.R0 = 0x00000000u; }
            if (ctx.Z) {
                Scheduler.Cycles += 1;
            {
                uint frame = ctx.R13;
                uint addr = frame;
                ctx.R3 = Read32(addr + 0u);
                ctx.R4 = Read32(addr + 4u);
                ctx.R5 = Read32(addr + 8u);
                ctx.R6 = Read32(addr + 12u);
                ctx.R7 = Read32(addr + 16u);
                ctx.R8 = Read32(addr + 20u);
                ctx.R9 = Read32(addr + 24u);
                ctx.R10 = Read32(addr + 28u);
                ctx.R11 = Read32(addr + 32u);
                uint ret = Read32(addr + 36u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 10, false);
                ctx.R13 = frame + 40u;
                Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1) != 0);
                if ((ret & ~1u) != __retLR) {
                switch (ret & ~1u) {
                case 0x0201CAA8:
                    goto L_0201caa8;
                case 0x0201CAB4:
                    goto L_0201cab4;
                case 0x0201CAC0:
                    goto L_0201cac0;
                case 0x0201CACC:
                    goto L_0201cacc;
                case 0x0201CADC:
                    goto L_0201cadc;
                case 0x0201CB14:
                    goto L_0201cb14;
                case 0x0201CB1C:
                    goto L_0201cb1c;
                case 0x0201CB68:
                    goto L_0201cb68;
                case 0x0201CB74:
                    goto L_0201cb74;
                case 0x0201CB98:
                    goto L_0201cb98;
                case 0x0201CBE0:
                    goto L_0201cbe0;
                case 0x0201CC08:
                    goto L_0201cc08;
                case 0x0201CC24:
                    goto L_0201cc24;
                case 0x0201CCCC:
                    goto L_0201cccc;
                case 0x0201CD54:
                    goto L_0201cd54;
                case 0x0201CD6C:
                    goto L_0201cd6c;
                case 0x0201CD7C:
                    goto L_0201cd7c;
                case 0x0201CDCC:
                    goto L_0201cdcc;
                case 0x0201CDD8:
                    goto L_0201cdd8;
                case 0x0201CE08:
                    goto L_0201ce08;
                case 0x0201CE14:
                    goto L_0201ce14;
                default:
                    if ((ret & ~1u) - 0x0201CA42u < 0x3EE) {
                        // The location handed to JumpError identifies which of the method's exits
                        // met the stray address.
                        throw JumpError("FUN_0201CA40", 0x0201CA9Cu, ret);
                    }
                    // Not found in branch list, use an indirect call (branch list may be incomplete)
                    uint link = ctx.R14;
                    IndirectJump(ctx, ret);
                    TailJump(ctx, link, __retLR);
                    break;
                }
                }
                // CPSR bit 5 is the ARM Thumb-state bit, so an odd popped address leaves execution
                // in Thumb state after the return.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ret & 0x00000001u) << 5), 0xff);
                return;
            }
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CAA0u, 2, false);
        {
        // The entry's low byte becomes the third argument. R0 still holds the output record and R1
        // the node from entry, because nothing on this path has overwritten them.
        uint a = ctx.R4;
        uint r = a & 0x000000FFu;
        ctx.R2 = r;
        }
        {
        // Calls through the node's function pointer with R14 set to the label after the call. If
        // the runtime is unwinding and does not resume at that label, the method returns at once
        // without popping its frame.
        uint call_ret = 0x0201CAA8u;
        uint target = ctx.R3;
        ctx.R14 = call_ret;
        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
        LookupFunc(target)(ctx);
        if (IsUnwinding && !TryResumeAt(call_ret)) return; }
        // Single-call success: frees the locals, returns 1 and pops the frame. This tail reads
        // only R13, so it behaves the same whether reached by fall-through, resume or jump
        // dispatch.
        L_0201caa8: ;
        Scheduler.Cycles += 1;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CAA0u, 3, false);
        {
        uint a = ctx.R13;
        uint r = (uint)((int)a + 112);
        ctx.R13 = r;
        }
        {
        uint value = 0x00000001u;
        ctx.R0 = value;
        }
        {
            uint frame = ctx.R13;
            uint addr = frame;
            ctx.R3 = Read32(addr + 0u);
            ctx.R4 = Read32(addr + 4u);
            ctx.R5 = Read32(addr + 8u);
            ctx.R6 = Read32(addr + 12u);
            ctx.R7 = Read32(addr + 16u);
            ctx.R8 = Read32(addr + 20u);
            ctx.R9 = Read32(addr + 24u);
            ctx.R10 = Read32(addr + 28u);
            ctx.R11 = Read32(addr + 32u);
            uint ret = Read32(addr + 36u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 10, false);
            ctx.R13 = frame + 40u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1) != 0);
            if ((ret & ~1u) != __retLR) {
            switch (ret & ~1u) {
            case 0x0201CAA8:
                goto L_0201caa8;
            case 0x0201CAB4:
                goto L_0201cab4;
            case 0x0201CAC0:
                goto L_0201cac0;
            case 0x0201CACC:
                goto L_0201cacc;
            case 0x0201CADC:
                goto L_0201cadc;
            case 0x0201CB14:
                goto L_0201cb14;
            case 0x0201CB1C:
                goto L_0201cb1c;
            case 0x0201CB68:
                goto L_0201cb68;
            case 0x0201CB74:
                goto L_0201cb74;
            case 0x0201CB98:
                goto L_0201cb98;
            case 0x0201CBE0:
                goto L_0201cbe0;
            case 0x0201CC08:
                goto L_0201cc08;
            case 0x0201CC24:
                goto L_0201cc24;
            case 0x0201CCCC:
                goto L_0201cccc;
            case 0x0201CD54:
                goto L_0201cd54;
            case 0x0201CD6C:
                goto L_0201cd6c;
            case 0x0201CD7C:
                goto L_0201cd7c;
            case 0x0201CDCC:
                goto L_0201cdcc;
            case 0x0201CDD8:
                goto L_0201cdd8;
            case 0x0201CE08:
                goto L_0201ce08;
            case 0x0201CE14:
                goto L_0201ce14;
            default:
                if ((ret & ~1u) - 0x0201CA42u < 0x3EE) {
                    throw JumpError("FUN_0201CA40", 0x0201CAB0u, ret);
                }
                // Not found in branch list, use an indirect call (branch list may be incomplete)
                uint link = ctx.R14;
                IndirectJump(ctx, ret);
                TailJump(ctx, link, __retLR);
                break;
            }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ret & 0x00000001u) << 5), 0xff);
            return;
        }
        // Return-0 exit for a lone node whose entry fails the bits 8–9 test.
        L_0201cab4: ;
        Scheduler.Cycles += 1;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CAA0u, 3, false);
        {
        uint a = ctx.R13;
        uint r = (uint)((int)a + 112);
        ctx.R13 = r;
        }
        {
        uint value = 0x00000000u;
        ctx.R0 = value;
        }
        {
            uint frame = ctx.R13;
            uint addr = frame;
            ctx.R3 = Read32(addr + 0u);
            ctx.R4 = Read32(addr + 4u);
            ctx.R5 = Read32(addr + 8u);
            ctx.R6 = Read32(addr + 12u);
            ctx.R7 = Read32(addr + 16u);
            ctx.R8 = Read32(addr + 20u);
            ctx.R9 = Read32(addr + 24u);
            ctx.R10 = Read32(addr + 28u);
            ctx.R11 = Read32(addr + 32u);
            uint ret = Read32(addr + 36u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 10, false);
            ctx.R13 = frame + 40u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1) != 0);
            if ((ret & ~1u) != __retLR) {
            switch (ret & ~1u) {
            case 0x0201CAA8:
                goto L_0201caa8;
            case 0x0201CAB4:
                goto L_0201cab4;
            case 0x0201CAC0:
                goto L_0201cac0;
            case 0x0201CACC:
                goto L_0201cacc;
            case 0x0201CADC:
                goto L_0201cadc;
            case 0x0201CB14:
                goto L_0201cb14;
            case 0x0201CB1C:
                goto L_0201cb1c;
            case 0x0201CB68:
                goto L_0201cb68;
            case 0x0201CB74:
                goto L_0201cb74;
            case 0x0201CB98:
                goto L_0201cb98;
            case 0x0201CBE0:
                goto L_0201cbe0;
            case 0x0201CC08:
                goto L_0201cc08;
            case 0x0201CC24:
                goto L_0201cc24;
            case 0x0201CCCC:
                goto L_0201cccc;
            case 0x0201CD54:
                goto L_0201cd54;
            case 0x0201CD6C:
                goto L_0201cd6c;
            case 0x0201CD7C:
                goto L_0201cd7c;
            case 0x0201CDCC:
                goto L_0201cdcc;
            case 0x0201CDD8:
                goto L_0201cdd8;
            case 0x0201CE08:
                goto L_0201ce08;
            case 0x0201CE14:
                goto L_0201ce14;
            default:
                if ((ret & ~1u) - 0x0201CA42u < 0x3EE) {
                    throw JumpError("FUN_0201CA40", 0x0201CABCu, ret);
                }
                // Not found in branch list, use an indirect call (branch list may be incomplete)
                uint link = ctx.R14;
                IndirectJump(ctx, ret);
                TailJump(ctx, link, __retLR);
                break;
            }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ret & 0x00000001u) << 5), 0xff);
            return;
        }
        // Return-0 exit for an index at or above the lone node's entry count.
        L_0201cac0: ;
        Scheduler.Cycles += 1;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CAC0u, 3, false);
        {
        uint a = ctx.R13;
        uint r = (uint)((int)a + 112);
        ctx.R13 = r;
        }
        {
        uint value = 0x00000000u;
        ctx.R0 = value;
        }
        {
            uint frame = ctx.R13;
            uint addr = frame;
            ctx.R3 = Read32(addr + 0u);
            ctx.R4 = Read32(addr + 4u);
            ctx.R5 = Read32(addr + 8u);
            ctx.R6 = Read32(addr + 12u);
            ctx.R7 = Read32(addr + 16u);
            ctx.R8 = Read32(addr + 20u);
            ctx.R9 = Read32(addr + 24u);
            ctx.R10 = Read32(addr + 28u);
            ctx.R11 = Read32(addr + 32u);
            uint ret = Read32(addr + 36u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 10, false);
            ctx.R13 = frame + 40u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1) != 0);
            if ((ret & ~1u) != __retLR) {
            switch (ret & ~1u) {
            case 0x0201CAA8:
                goto L_0201caa8;
            case 0x0201CAB4:
                goto L_0201cab4;
            case 0x0201CAC0:
                goto L_0201cac0;
            case 0x0201CACC:
                goto L_0201cacc;
            case 0x0201CADC:
                goto L_0201cadc;
            case 0x0201CB14:
                goto L_0201cb14;
            case 0x0201CB1C:
                goto L_0201cb1c;
            case 0x0201CB68:
                goto L_0201cb68;
            case 0x0201CB74:
                goto L_0201cb74;
            case 0x0201CB98:
                goto L_0201cb98;
            case 0x0201CBE0:
                goto L_0201cbe0;
            case 0x0201CC08:
                goto L_0201cc08;
            case 0x0201CC24:
                goto L_0201cc24;
            case 0x0201CCCC:
                goto L_0201cccc;
            case 0x0201CD54:
                goto L_0201cd54;
            case 0x0201CD6C:
                goto L_0201cd6c;
            case 0x0201CD7C:
                goto L_0201cd7c;
            case 0x0201CDCC:
                goto L_0201cdcc;
            case 0x0201CDD8:
                goto L_0201cdd8;
            case 0x0201CE08:
                goto L_0201ce08;
            case 0x0201CE14:
                goto L_0201ce14;
            default:
                if ((ret & ~1u) - 0x0201CA42u < 0x3EE) {
                    throw JumpError("FUN_0201CA40", 0x0201CAC8u, ret);
                }
                // Not found in branch list, use an indirect call (branch list may be incomplete)
                uint link = ctx.R14;
                IndirectJump(ctx, ret);
                TailJump(ctx, link, __retLR);
                break;
            }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ret & 0x00000001u) << 5), 0xff);
            return;
        }
        L_0201cacc: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CAC0u, 4, false);
        {
        // Multi-node setup: R5 will total the clamped weights and R3 will count qualifying nodes.
        // R6 starts the visit counter for the second pass. R2 walks the list while R9 keeps the
        // head for that second pass.
        uint value = 0x00000000u;
        ctx.R5 = value;
        }
        {
        uint value = ctx.R5;
        ctx.R3 = value;
        }
        {
        uint value = ctx.R5;
        ctx.R6 = value;
        }
        {
        uint value = ctx.R9;
        ctx.R2 = value;
        }
        L_0201cadc: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CAC0u, 1, false);
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CAE0u, 2, false);
        // Head of the first pass; due events are checked on every iteration, so a long list still
        // lets the scheduler run.
        NoteBlock(ctx, 0x0201CADCu);
        if (Scheduler.Cycles >= NextEvent) {
            HandleEvents(ctx, 0x0201CADCu);
        }
        {
            // Index test on the cursor node. Only C is computed because the branch reads nothing
            // else. An out-of-range node skips to the link step without being counted.
            uint addr = ctx.R2 + 25u;
            ctx.R0 = Read8(addr);
        }
        {
            uint a = ctx.R8;
            uint b = ctx.R0;
            ctx.C = (a >= b);
        }
        if (ctx.C) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201CB1Cu, false);
            goto L_0201cb1c;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CAE0u, 5, false);
        {
        // Same entry lookup and bits 8–9 == 01 test as the single-node path, applied to the cursor
        // node; a failing entry skips counting.
        ctx.R0 = ctx.R2 + (ctx.R8 << 1);
        {
            uint addr = ctx.R0 + 26u;
            ctx.R0 = Loads.Halfword(addr);
        }
        }
        {
        uint a = ctx.R0;
        uint r = a & 0x00000300u;
        ctx.R0 = r;
        }
        {
        uint a = ctx.R0;
        ctx.Z = (a == 0x00000100u);
        }
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201CB1Cu, false);
            goto L_0201cb1c;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CAE0u, 1, false);
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CB00u, 3, false);
        {
            // The word at node+4 is the weight, compared as signed. Above 0x1000 it adds a capped
            // 4096; from 1 to 0x1000 it adds itself; zero or negative adds nothing. Example:
            // weights 0x1800, 0x0800 and −5 give R5 = 4096 + 2048 = 6144.
            uint addr = ctx.R2 + 4u;
            ctx.R0 = Loads.Word(addr);
        }
        {
        uint a = ctx.R0;
        uint b = 0x00001000u;
        uint c = a - b;
        ctx.N = (((int)c) < 0);
        ctx.Z = (c == 0);
        ctx.V = ((((a ^ b) & (a ^ c)) >> 31) & 1) != 0;
        }
        // The GT condition (Z clear and N equal to V) is tested twice because the add and the
        // cycle charge are separate predicated steps; both arms rejoin at L_0201cb14.
        if (!ctx.Z && ctx.N == ctx.V) {
            ctx.R5 = ctx.R5 + 4096u;
        }
        if (!ctx.Z && ctx.N == ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201CB14u, false);
        }
        else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CB00u, 2, false);
        {
        // Reached only when the weight is not above 0x1000; a second GT test against zero adds
        // positive weights unchanged.
        uint a = ctx.R0;
        uint b = 0x00000000u;
        uint c = a - b;
        ctx.N = (((int)c) < 0);
        ctx.Z = (c == 0);
        ctx.V = ((((a ^ b) & (a ^ c)) >> 31) & 1) != 0;
        }
        if (!ctx.Z && ctx.N == ctx.V) {
            ctx.R5 = ctx.R5 + ctx.R0;
        }
        }
        L_0201cb14: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CB00u, 2, false);
        {
        // Every node that passes the index and flag tests is counted here, whatever its weight. R1
        // keeps the last such node for the exactly-one case.
        uint value = ctx.R2;
        ctx.R1 = value;
        }
        {
        uint a = ctx.R3;
        uint r = (uint)((int)a + 1);
        ctx.R3 = r;
        }
        L_0201cb1c: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CB00u, 1, false);
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CB20u, 2, false);
        {
            // Follows the link at node+16; the loop ends when the link reads zero, leaving R2 = 0.
            uint addr = ctx.R2 + 16u;
            ctx.R2 = Loads.Word(addr);
        }
        {
        uint a = ctx.R2;
        ctx.Z = (a == 0x00000000u);
        }
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201CADCu, false);
            goto L_0201cadc;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CB20u, 4, false);
        {
        // No positive weight among qualifying nodes, which includes having no qualifying node at
        // all, returns 0 without calling anything.
        uint a = ctx.R5;
        uint b = 0x00000000u;
        uint c = a - b;
        ctx.N = (((int)c) < 0);
        ctx.Z = (c == 0);
        ctx.C = (a >= b);
        ctx.V = ((((a ^ b) & (a ^ c)) >> 31) & 1) != 0;
        }
        // Conditional return-0 exit in the same form as the earlier ones, with JumpError location
        // 0x0201CB34.
        if (ctx.Z) { ctx.R13 += 112u; }
        if (ctx.Z) { ctx.R0 = 0x00000000u; }
        if (ctx.Z) {
            Scheduler.Cycles += 1;
        {
            uint frame = ctx.R13;
            uint addr = frame;
            ctx.R3 = Read32(addr + 0u);
            ctx.R4 = Read32(addr + 4u);
            ctx.R5 = Read32(addr + 8u);
            ctx.R6 = Read32(addr + 12u);
            ctx.R7 = Read32(addr + 16u);
            ctx.R8 = Read32(addr + 20u);
            ctx.R9 = Read32(addr + 24u);
            ctx.R10 = Read32(addr + 28u);
            ctx.R11 = Read32(addr + 32u);
            uint ret = Read32(addr + 36u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 10, false);
            ctx.R13 = frame + 40u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1) != 0);
            if ((ret & ~1u) != __retLR) {
            switch (ret & ~1u) {
            case 0x0201CAA8:
                goto L_0201caa8;
            case 0x0201CAB4:
                goto L_0201cab4;
            case 0x0201CAC0:
                goto L_0201cac0;
            case 0x0201CACC:
                goto L_0201cacc;
            case 0x0201CADC:
                goto L_0201cadc;
            case 0x0201CB14:
                goto L_0201cb14;
            case 0x0201CB1C:
                goto L_0201cb1c;
            case 0x0201CB68:
                goto L_0201cb68;
            case 0x0201CB74:
                goto L_0201cb74;
            case 0x0201CB98:
                goto L_0201cb98;
            case 0x0201CBE0:
                goto L_0201cbe0;
            case 0x0201CC08:
                goto L_0201cc08;
            case 0x0201CC24:
                goto L_0201cc24;
            case 0x0201CCCC:
                goto L_0201cccc;
            case 0x0201CD54:
                goto L_0201cd54;
            case 0x0201CD6C:
                goto L_0201cd6c;
            case 0x0201CD7C:
                goto L_0201cd7c;
            case 0x0201CDCC:
                goto L_0201cdcc;
            case 0x0201CDD8:
                goto L_0201cdd8;
            case 0x0201CE08:
                goto L_0201ce08;
            case 0x0201CE14:
                goto L_0201ce14;
            default:
                if ((ret & ~1u) - 0x0201CA42u < 0x3EE) {
                    throw JumpError("FUN_0201CA40", 0x0201CB34u, ret);
                }
                // Not found in branch list, use an indirect call (branch list may be incomplete)
                uint link = ctx.R14;
                IndirectJump(ctx, ret);
                TailJump(ctx, link, __retLR);
                break;
            }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ret & 0x00000001u) << 5), 0xff);
            return;
        }
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CB20u, 2, false);
        {
        // Exactly one qualifying node gets a single direct call, like the lone-node path. Any
        // other count goes to the blending pass at L_0201cb74; that count can only be two or more,
        // because a count of zero already returned through the R5 test.
        uint a = ctx.R3;
        uint b = 0x00000001u;
        uint c = a - b;
        ctx.N = (((int)c) < 0);
        ctx.Z = (c == 0);
        ctx.C = (a >= b);
        ctx.V = ((((a ^ b) & (a ^ c)) >> 31) & 1) != 0;
        }
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201CB74u, false);
            goto L_0201cb74;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CB40u, 7, false);
        {
            // Loads the matched node's function pointer and builds its entry address. The halfword
            // load sits between the compare and the Z-guarded exit, so it runs even when the
            // pointer is zero, but its value is then discarded.
            uint addr = ctx.R1 + 12u;
            ctx.R3 = Loads.Word(addr);
        }
        {
        uint r = ctx.R1 + (ctx.R8 << 1);
        ctx.R0 = r;
        }
        {
        uint a = ctx.R3;
        uint b = 0x00000000u;
        uint c = a - b;
        ctx.N = (((int)c) < 0);
        ctx.Z = (c == 0);
        ctx.C = (a >= b);
        ctx.V = ((((a ^ b) & (a ^ c)) >> 31) & 1) != 0;
        }
        {
            uint addr = ctx.R0 + 26u;
            ctx.R2 = Loads.Halfword(addr);
        }
        // A zero function pointer on the matched node returns 0; the JumpError location here is
        // 0x0201CB58.
        if (ctx.Z) { ctx.R13 += 112u; }
        if (ctx.Z) { ctx.R0 = 0x00000000u; }
        if (ctx.Z) {
            Scheduler.Cycles += 1;
        {
            uint frame = ctx.R13;
            uint addr = frame;
            ctx.R3 = Read32(addr + 0u);
            ctx.R4 = Read32(addr + 4u);
            ctx.R5 = Read32(addr + 8u);
            ctx.R6 = Read32(addr + 12u);
            ctx.R7 = Read32(addr + 16u);
            ctx.R8 = Read32(addr + 20u);
            ctx.R9 = Read32(addr + 24u);
            ctx.R10 = Read32(addr + 28u);
            ctx.R11 = Read32(addr + 32u);
            uint ret = Read32(addr + 36u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 10, false);
            ctx.R13 = frame + 40u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1) != 0);
            if ((ret & ~1u) != __retLR) {
            switch (ret & ~1u) {
            case 0x0201CAA8:
                goto L_0201caa8;
            case 0x0201CAB4:
                goto L_0201cab4;
            case 0x0201CAC0:
                goto L_0201cac0;
            case 0x0201CACC:
                goto L_0201cacc;
            case 0x0201CADC:
                goto L_0201cadc;
            case 0x0201CB14:
                goto L_0201cb14;
            case 0x0201CB1C:
                goto L_0201cb1c;
            case 0x0201CB68:
                goto L_0201cb68;
            case 0x0201CB74:
                goto L_0201cb74;
            case 0x0201CB98:
                goto L_0201cb98;
            case 0x0201CBE0:
                goto L_0201cbe0;
            case 0x0201CC08:
                goto L_0201cc08;
            case 0x0201CC24:
                goto L_0201cc24;
            case 0x0201CCCC:
                goto L_0201cccc;
            case 0x0201CD54:
                goto L_0201cd54;
            case 0x0201CD6C:
                goto L_0201cd6c;
            case 0x0201CD7C:
                goto L_0201cd7c;
            case 0x0201CDCC:
                goto L_0201cdcc;
            case 0x0201CDD8:
                goto L_0201cdd8;
            case 0x0201CE08:
                goto L_0201ce08;
            case 0x0201CE14:
                goto L_0201ce14;
            default:
                if ((ret & ~1u) - 0x0201CA42u < 0x3EE) {
                    throw JumpError("FUN_0201CA40", 0x0201CB58u, ret);
                }
                // Not found in branch list, use an indirect call (branch list may be incomplete)
                uint link = ctx.R14;
                IndirectJump(ctx, ret);
                TailJump(ctx, link, __retLR);
                break;
            }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ret & 0x00000001u) << 5), 0xff);
            return;
        }
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CB40u, 1, false);
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CB60u, 2, false);
        {
        // Arguments are the output record, the matched node still in R1, and the entry's low byte.
        // The weights gathered in R5 play no part on this path.
        uint value = ctx.R10;
        ctx.R0 = value;
        }
        {
        uint a = ctx.R2;
        uint r = a & 0x000000FFu;
        ctx.R2 = r;
        }
        {
        uint call_ret = 0x0201CB68u;
        uint target = ctx.R3;
        ctx.R14 = call_ret;
        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
        LookupFunc(target)(ctx);
        if (IsUnwinding && !TryResumeAt(call_ret)) return; }
        // Success exit for the one-match case, returning 1.
        L_0201cb68: ;
        Scheduler.Cycles += 1;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CB60u, 3, false);
        {
        uint a = ctx.R13;
        uint r = (uint)((int)a + 112);
        ctx.R13 = r;
        }
        {
        uint value = 0x00000001u;
        ctx.R0 = value;
        }
        {
            uint frame = ctx.R13;
            uint addr = frame;
            ctx.R3 = Read32(addr + 0u);
            ctx.R4 = Read32(addr + 4u);
            ctx.R5 = Read32(addr + 8u);
            ctx.R6 = Read32(addr + 12u);
            ctx.R7 = Read32(addr + 16u);
            ctx.R8 = Read32(addr + 20u);
            ctx.R9 = Read32(addr + 24u);
            ctx.R10 = Read32(addr + 28u);
            ctx.R11 = Read32(addr + 32u);
            uint ret = Read32(addr + 36u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 10, false);
            ctx.R13 = frame + 40u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1) != 0);
            if ((ret & ~1u) != __retLR) {
            switch (ret & ~1u) {
            case 0x0201CAA8:
                goto L_0201caa8;
            case 0x0201CAB4:
                goto L_0201cab4;
            case 0x0201CAC0:
                goto L_0201cac0;
            case 0x0201CACC:
                goto L_0201cacc;
            case 0x0201CADC:
                goto L_0201cadc;
            case 0x0201CB14:
                goto L_0201cb14;
            case 0x0201CB1C:
                goto L_0201cb1c;
            case 0x0201CB68:
                goto L_0201cb68;
            case 0x0201CB74:
                goto L_0201cb74;
            case 0x0201CB98:
                goto L_0201cb98;
            case 0x0201CBE0:
                goto L_0201cbe0;
            case 0x0201CC08:
                goto L_0201cc08;
            case 0x0201CC24:
                goto L_0201cc24;
            case 0x0201CCCC:
                goto L_0201cccc;
            case 0x0201CD54:
                goto L_0201cd54;
            case 0x0201CD6C:
                goto L_0201cd6c;
            case 0x0201CD7C:
                goto L_0201cd7c;
            case 0x0201CDCC:
                goto L_0201cdcc;
            case 0x0201CDD8:
                goto L_0201cdd8;
            case 0x0201CE08:
                goto L_0201ce08;
            case 0x0201CE14:
                goto L_0201ce14;
            default:
                if ((ret & ~1u) - 0x0201CA42u < 0x3EE) {
                    throw JumpError("FUN_0201CA40", 0x0201CB70u, ret);
                }
                // Not found in branch list, use an indirect call (branch list may be incomplete)
                uint link = ctx.R14;
                IndirectJump(ctx, ret);
                TailJump(ctx, link, __retLR);
                break;
            }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ret & 0x00000001u) << 5), 0xff);
            return;
        }
        L_0201cb74: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CB60u, 3, false);
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CB80u, 2, false);
        {
        // Blending setup: FUN_01FF9814 is called with R0 = 0, R1 = output record and R2 = 88. 88
        // is the size of the layout shared by the output record and the stack record at SP+24.
        uint value = 0x00000058u;
        ctx.R4 = value;
        }
        {
        uint value = ctx.R10;
        ctx.R1 = value;
        }
        {
        uint value = ctx.R4;
        ctx.R2 = value;
        }
        {
        uint value = 0x00000000u;
        ctx.R0 = value;
        }
        Scheduler.Cycles += 2;
        {
        uint call_ret = 0x0201CB88u;
        ctx.R14 = call_ret;
        // PushActiveCall and PopActiveCall bracket each direct call with its return address; calls
        // through LookupFunc do not use them.
        PushActiveCall(call_ret);
        Funcs.FUN_01FF9814(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(call_ret)) return; }
        L_0201cb88: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CB80u, 4, false);
        {
        // Relies on R4 still holding 88 after the call, so R0 = 88 − 89 = 0xFFFFFFFF. This
        // all-ones value seeds the output's word at +0, and each contributing node's flags word is
        // later ANDed into it.
        uint a = ctx.R4;
        uint r = a - 89u;
        ctx.R0 = r;
        }
        {
        uint value = ctx.R0;
        uint addr = ctx.R10;
        Write32(addr + 0u, value);
        }
        {
        uint a = ctx.R13;
        uint r = a + 24u;
        // R11 points at the 88-byte stack record passed to every node function; R4 now holds 12,
        // the length argument for the FUN_01FF97E4 calls.
        ctx.R4 = 0x0000000Cu;
        ctx.R11 = r;
        }
        L_0201cb98: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CB80u, 2, false);
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CBA0u, 1, false);
        // Head of the second pass over R9, which still holds the list head because only L_0201cd7c
        // advances it; events are checked once per node.
        NoteBlock(ctx, 0x0201CB98u);
        if (Scheduler.Cycles >= NextEvent) {
            HandleEvents(ctx, 0x0201CB98u);
        }
        {
            // Same index and bits 8–9 tests as the first pass. A failing node jumps to L_0201cd7c,
            // where it is still counted in R6.
            uint addr = ctx.R9 + 25u;
            ctx.R0 = Read8(addr);
        }
        {
        uint a = ctx.R8;
        uint b = ctx.R0;
        ctx.C = (a >= b);
        }
        if (ctx.C) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201CD7Cu, false);
            goto L_0201cd7c;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CBA0u, 5, false);
        {
        ctx.R0 = ctx.R9 + (ctx.R8 << 1);
        {
            uint addr = ctx.R0 + 26u;
            ctx.R1 = Loads.Halfword(addr);
        }
        }
        {
        uint a = ctx.R1;
        uint r = a & 0x00000300u;
        ctx.R0 = r;
        }
        {
        uint a = ctx.R0;
        ctx.Z = (a == 0x00000100u);
        }
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201CD7Cu, false);
            goto L_0201cd7c;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CBA0u, 2, false);
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CBC0u, 1, false);
        {
            // Unlike the first pass, a weight of zero or less excludes the node here, and so does
            // a zero function pointer at node+12. Such nodes may still have been counted in R3 or
            // R5.
            uint addr = ctx.R9 + 4u;
            ctx.R0 = Loads.Word(addr);
        }
        {
        uint a = ctx.R0;
        uint b = 0x00000000u;
        uint c = a - b;
        ctx.N = (((int)c) < 0);
        ctx.Z = (c == 0);
        ctx.V = ((((a ^ b) & (a ^ c)) >> 31) & 1) != 0;
        }
        if (ctx.Z || ctx.N != ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201CD7Cu, false);
            goto L_0201cd7c;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CBC0u, 3, false);
        {
            uint addr = ctx.R9 + 12u;
            ctx.R3 = Loads.Word(addr);
        }
        {
        uint a = ctx.R3;
        uint b = 0x00000000u;
        uint c = a - b;
        ctx.N = (((int)c) < 0);
        ctx.Z = (c == 0);
        ctx.C = (a >= b);
        ctx.V = ((((a ^ b) & (a ^ c)) >> 31) & 1) != 0;
        }
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201CD7Cu, false);
            goto L_0201cd7c;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CBC0u, 4, false);
        {
        uint a = ctx.R1;
        uint r = a & 0x000000FFu;
        ctx.R2 = r;
        }
        {
        // Calls the node's function with R0 = stack record at SP+24, R1 = node and R2 = entry low
        // byte. The word at SP+24 is read afterwards as that node's flags.
        uint value = ctx.R11;
        ctx.R0 = value;
        }
        {
        uint value = ctx.R9;
        ctx.R1 = value;
        }
        {
        uint call_ret = 0x0201CBE0u;
        uint target = ctx.R3;
        ctx.R14 = call_ret;
        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
        LookupFunc(target)(ctx);
        if (IsUnwinding && !TryResumeAt(call_ret)) return; }
        L_0201cbe0: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CBE0u, 2, false);
        {
        // R6 is zero only while the head node is processed, because L_0201cd7c increments it for
        // every node visited. These two calls therefore run at most once, and only when the head
        // itself contributes.
        uint a = ctx.R6;
        uint b = 0x00000000u;
        uint c = a - b;
        ctx.N = (((int)c) < 0);
        ctx.Z = (c == 0);
        ctx.C = (a >= b);
        ctx.V = ((((a ^ b) & (a ^ c)) >> 31) & 1) != 0;
        }
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201CC08u, false);
            goto L_0201cc08;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CBE0u, 4, false);
        {
        // Passes the record's +40 group (SP+64) with holding slot SP+12 and length 12; the next
        // call does the same for the record's +64 group (SP+88) and slot SP+0. The closing steps
        // pass these slots again, paired with the output's +40 and +64 groups.
        uint a = ctx.R13;
        uint r = (uint)((int)a + 64);
        ctx.R0 = r;
        }
        {
        uint a = ctx.R13;
        uint r = a + 12u;
        ctx.R1 = r;
        }
        {
        uint value = ctx.R4;
        ctx.R2 = value;
        }
        Scheduler.Cycles += 2;
        {
        uint call_ret = 0x0201CBF8u;
        ctx.R14 = call_ret;
        PushActiveCall(call_ret);
        Funcs.FUN_01FF97E4(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(call_ret)) return; }
        L_0201cbf8: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CBE0u, 2, false);
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CC00u, 2, false);
        {
        uint a = ctx.R13;
        uint r = (uint)((int)a + 88);
        ctx.R0 = r;
        }
        {
        uint value = ctx.R13;
        ctx.R1 = value;
        }
        {
        uint value = ctx.R4;
        ctx.R2 = value;
        }
        Scheduler.Cycles += 2;
        {
        uint call_ret = 0x0201CC08u;
        ctx.R14 = call_ret;
        PushActiveCall(call_ret);
        Funcs.FUN_01FF97E4(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(call_ret)) return; }
        L_0201cc08: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CC00u, 3, false);
        {
        // R7 is this node's share. It is the raw weight at node+4 when the clamped total is
        // exactly 0x1000, and otherwise the result of FUN_01FF8F20 called with the raw weight and
        // the total. Example: weights 0x400 and 0xC00 total 0x1000, so R7 is 0x400, then 0xC00,
        // with no call.
        uint a = ctx.R5;
        uint b = 0x00001000u;
        uint c = a - b;
        ctx.N = (((int)c) < 0);
        ctx.Z = (c == 0);
        ctx.C = (a >= b);
        ctx.V = ((((a ^ b) & (a ^ c)) >> 31) & 1) != 0;
        }
        // The load into R7 and the branch past the FUN_01FF8F20 call are two predicated steps that
        // share one flag result.
        if (ctx.Z) {
            uint addr = ctx.R9 + 4u;
            ctx.R7 = Loads.Word(addr);
        }
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201CC24u, false);
            goto L_0201cc24;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CC00u, 3, false);
        {
        uint addr = ctx.R9 + 4u;
        ctx.R0 = Loads.Word(addr);
        }
        {
        uint a = ctx.R5;
        uint r = a;
        ctx.R1 = r;
        }
        Scheduler.Cycles += 2;
        {
        uint call_ret = 0x0201CC20u;
        ctx.R14 = call_ret;
        PushActiveCall(call_ret);
        Funcs.FUN_01FF8F20(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(call_ret)) return; }
        L_0201cc20: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CC20u, 1, false);
        {
        // The result of FUN_01FF8F20 in R0 becomes the share R7.
        uint a = ctx.R0;
        uint r = a;
        ctx.R7 = r;
        }
        L_0201cc24: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CC20u, 6, false);
        {
            // Three calls to FUN_0201C9D0, each given an output group, the matching record group,
            // the share R7 and one flags bit. They are output+4 with SP+28 and bit 0x1, output+16
            // with SP+40 and 0x8, and output+28 with SP+52 and 0x10. The mask is passed unshifted,
            // so flags 0x19 give R3 = 1, 8 and 16.
            uint addr = ctx.R13 + 24u;
            ctx.R3 = Loads.Word(addr);
        }
        {
        uint a = ctx.R10;
        uint b = 0x00000004u;
        uint r = a + b;
        ctx.R0 = r;
        }
        {
        uint a = ctx.R13;
        uint b = 0x0000001Cu;
        uint r = a + b;
        ctx.R1 = r;
        }
        {
        uint value = ctx.R7;
        ctx.R2 = value;
        }
        {
        uint a = ctx.R3;
        uint b = 0x00000001u;
        uint r = a & b;
        ctx.R3 = r;
        }
        // This direct call is charged through JumpCycles for its target, not the flat 2 cycles the
        // other direct calls add.
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C9D0u, false);
        {
        uint call_ret = 0x0201CC3Cu;
        ctx.R14 = call_ret;
        PushActiveCall(call_ret);
        Funcs.FUN_0201C9D0(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(call_ret)) return; }
        L_0201cc3c: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CC20u, 1, false);
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CC40u, 5, false);
        {
            // R3 is a caller-saved argument register under the ARM calling convention, so the
            // flags word is reloaded from SP+24 before each call.
            uint addr = ctx.R13 + 24u;
            ctx.R3 = Loads.Word(addr);
        }
        {
        uint a = ctx.R10;
        uint b = 0x00000010u;
        uint r = a + b;
        ctx.R0 = r;
        }
        {
        uint a = ctx.R13;
        uint b = 0x00000028u;
        uint r = a + b;
        ctx.R1 = r;
        }
        {
        uint value = ctx.R7;
        ctx.R2 = value;
        }
        {
        uint a = ctx.R3;
        uint b = 0x00000008u;
        uint r = a & b;
        ctx.R3 = r;
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C9D0u, false);
        {
        uint call_ret = 0x0201CC54u;
        ctx.R14 = call_ret;
        PushActiveCall(call_ret);
        Funcs.FUN_0201C9D0(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(call_ret)) return; }
        L_0201cc54: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CC40u, 3, false);
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CC60u, 3, false);
        {
            uint addr = ctx.R13 + 24u;
            ctx.R3 = Loads.Word(addr);
        }
        {
        uint a = ctx.R10;
        uint b = 0x0000001Cu;
        uint r = a + b;
        ctx.R0 = r;
        }
        {
        uint a = ctx.R13;
        uint b = 0x00000034u;
        uint r = a + b;
        ctx.R1 = r;
        }
        {
        uint value = ctx.R7;
        ctx.R2 = value;
        }
        {
        uint a = ctx.R3;
        uint b = 0x00000010u;
        uint r = a & b;
        ctx.R3 = r;
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C9D0u, false);
        {
        uint call_ret = 0x0201CC6Cu;
        ctx.R14 = call_ret;
        PushActiveCall(call_ret);
        Funcs.FUN_0201C9D0(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(call_ret)) return; }
        L_0201cc6c: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CC60u, 3, false);
        {
            uint addr = ctx.R13 + 24u;
            ctx.R0 = Loads.Word(addr);
        }
        {
        // Flags bit 0x4 set skips the weighted add into the output's +76 group.
        uint a = ctx.R0;
        uint b = 0x00000004u;
        uint r = a & b;
        ctx.Z = (r == 0);
        }
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201CCCCu, false);
        }
        else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CC60u, 2, false);
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CC80u, 8, false);
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CCA0u, 8, false);
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CCC0u, 3, false);
        {
            // Adds (R7 × record word) >> 12 into output+76, +80 and +84, using the record words at
            // SP+100, +104 and +108. The loads are interleaved so that each output word is fetched
            // before the register holding it is reused.
            uint addr = ctx.R10 + 76u;
            ctx.R0 = Loads.Word(addr);
        }
        {
            uint addr = ctx.R13 + 100u;
            ctx.R2 = Loads.Word(addr);
        }
        {
            uint addr = ctx.R10 + 80u;
            ctx.R1 = Loads.Word(addr);
        }
        {
        uint a = ctx.R7;
        // Signed 32×32→64 multiply, split into the low word R3 and the high word R2.
        ulong la = unchecked((ulong)((long)(int)a * (long)(int)ctx.R2));
        uint hi = (uint)(la >> 32);
        uint lo = unchecked((uint)la);
        ctx.R3 = lo;
        ctx.R2 = hi;
        }
        {
        // lo >> 12 | hi << 20 gives bits 12..43 of the 64-bit product, which is the product
        // shifted right 12 and cut to 32 bits. Example: R7 = 0x800 and a record word of 0x3000
        // give 0x1800000, so 0x1800 is added; a product of 2^32 gives lo 0, hi 1 and adds
        // 0x100000.
        uint a = ctx.R3;
        uint r = a >> 12;
        ctx.R3 = r;
        }
        {
        uint b = ctx.R2;
        uint shifted = b << 20;
        uint r = ctx.R3;
        r |= shifted;
        ctx.R3 = r;
        }
        {
        uint b = ctx.R3;
        uint a = ctx.R0;
        uint r = a + b;
        ctx.R0 = r;
        }
        {
        uint value = ctx.R0;
        uint addr = ctx.R10 + 76u;
        Write32(addr, value);
        }
        {
            uint addr = ctx.R13 + 104u;
            ctx.R2 = Loads.Word(addr);
        }
        {
            uint addr = ctx.R10 + 84u;
            ctx.R0 = Loads.Word(addr);
        }
        {
        uint a = ctx.R7;
        ulong la = unchecked((ulong)((long)(int)a * (long)(int)ctx.R2));
        uint hi = (uint)(la >> 32);
        uint lo = unchecked((uint)la);
        ctx.R3 = lo;
        ctx.R2 = hi;
        }
        {
        uint a = ctx.R3;
        uint r = a >> 12;
        ctx.R3 = r;
        }
        {
        uint b = ctx.R2;
        uint shifted = b << 20;
        uint r = ctx.R3;
        r |= shifted;
        ctx.R3 = r;
        }
        {
        uint b = ctx.R3;
        uint a = ctx.R1;
        uint r = a + b;
        ctx.R1 = r;
        }
        {
        uint value = ctx.R1;
        uint addr = ctx.R10 + 80u;
        Write32(addr, value);
        }
        {
            uint addr = ctx.R13 + 108u;
            ctx.R1 = Loads.Word(addr);
        }
        {
        uint a = ctx.R7;
        ulong la = unchecked((ulong)((long)(int)a * (long)(int)ctx.R1));
        uint hi = (uint)(la >> 32);
        uint lo = unchecked((uint)la);
        ctx.R2 = lo;
        ctx.R1 = hi;
        }
        {
        uint a = ctx.R2;
        uint r = a >> 12;
        ctx.R2 = r;
        }
        {
        uint b = ctx.R1;
        uint shifted = b << 20;
        uint r = ctx.R2;
        r |= shifted;
        ctx.R2 = r;
        }
        {
        uint b = ctx.R2;
        uint a = ctx.R0;
        uint r = a + b;
        ctx.R0 = r;
        }
        {
        uint value = ctx.R0;
        uint addr = ctx.R10 + 84u;
        Write32(addr, value);
        }
        }
        L_0201cccc: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CCC0u, 3, false);
        {
            uint addr = ctx.R13 + 24u;
            ctx.R0 = Loads.Word(addr);
        }
        {
        // Flags bit 0x2 chooses between the full weighted add into the six words at output+40..+60
        // and the short form at L_0201cd54.
        uint a = ctx.R0;
        uint b = 0x00000002u;
        uint r = a & b;
        ctx.Z = (r == 0);
        }
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201CD54u, false);
        }
        else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CCC0u, 2, false);
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CCE0u, 8, false);
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CD00u, 8, false);
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CD20u, 8, false);
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CD40u, 5, false);
        {
            // For k = 0..5, adds (R7 × record word at SP+64+4k) >> 12 into output+40+4k. Here only
            // the low 32 bits of the product are kept before the shift, unlike the 64-bit products
            // for the +76 group. Example: R7 = 0x800 and 0x1000 give 0x800000 >> 12 = 0x800.
            uint addr = ctx.R10 + 40u;
            ctx.R2 = Loads.Word(addr);
        }
        {
            uint addr = ctx.R13 + 64u;
            ctx.R0 = Loads.Word(addr);
        }
        {
            uint addr = ctx.R10 + 44u;
            ctx.R1 = Loads.Word(addr);
        }
        {
        uint a = ctx.R7;
        uint b = ctx.R0;
        uint r = a * b;
        ctx.R0 = r;
        }
        {
        // The arithmetic shift keeps the sign, so a product of −0x2000 adds −2.
        uint a = ctx.R0;
        uint r = (uint)((int)a >> 12);
        ctx.R0 = ctx.R2 + r;
        }
        {
        uint value = ctx.R0;
        uint addr = ctx.R10 + 40u;
        Write32(addr, value);
        }
        {
            uint addr = ctx.R13 + 68u;
            ctx.R0 = Loads.Word(addr);
        }
        {
            uint addr = ctx.R10 + 48u;
            ctx.R2 = Loads.Word(addr);
        }
        {
        uint a = ctx.R7;
        uint b = ctx.R0;
        uint r = a * b;
        ctx.R0 = r;
        }
        {
        uint a = ctx.R0;
        uint r = (uint)((int)a >> 12);
        ctx.R0 = ctx.R1 + r;
        }
        {
        uint value = ctx.R0;
        uint addr = ctx.R10 + 44u;
        Write32(addr, value);
        }
        {
            uint addr = ctx.R13 + 72u;
            ctx.R0 = Loads.Word(addr);
        }
        {
            uint addr = ctx.R10 + 52u;
            ctx.R1 = Loads.Word(addr);
        }
        {
        uint a = ctx.R7;
        uint b = ctx.R0;
        uint r = a * b;
        ctx.R0 = r;
        }
        {
        uint a = ctx.R0;
        uint r = (uint)((int)a >> 12);
        ctx.R0 = ctx.R2 + r;
        }
        {
        uint value = ctx.R0;
        uint addr = ctx.R10 + 48u;
        Write32(addr, value);
        }
        {
            uint addr = ctx.R13 + 76u;
            ctx.R0 = Loads.Word(addr);
        }
        {
            uint addr = ctx.R10 + 56u;
            ctx.R2 = Loads.Word(addr);
        }
        {
        uint a = ctx.R7;
        uint b = ctx.R0;
        uint r = a * b;
        ctx.R0 = r;
        }
        {
        uint a = ctx.R0;
        uint r = (uint)((int)a >> 12);
        ctx.R0 = ctx.R1 + r;
        }
        {
        uint value = ctx.R0;
        uint addr = ctx.R10 + 52u;
        Write32(addr, value);
        }
        {
            uint addr = ctx.R13 + 80u;
            ctx.R0 = Loads.Word(addr);
        }
        {
            uint addr = ctx.R10 + 60u;
            ctx.R1 = Loads.Word(addr);
        }
        {
        uint a = ctx.R7;
        uint b = ctx.R0;
        uint r = a * b;
        ctx.R0 = r;
        }
        {
        uint a = ctx.R0;
        uint r = (uint)((int)a >> 12);
        ctx.R0 = ctx.R2 + r;
        }
        {
        uint value = ctx.R0;
        uint addr = ctx.R10 + 56u;
        Write32(addr, value);
        }
        {
            uint addr = ctx.R13 + 84u;
            ctx.R0 = Loads.Word(addr);
        }
        {
        uint a = ctx.R7;
        uint b = ctx.R0;
        uint r = a * b;
        ctx.R0 = r;
        }
        {
        uint a = ctx.R0;
        uint r = (uint)((int)a >> 12);
        ctx.R0 = ctx.R1 + r;
        }
        {
        uint value = ctx.R0;
        uint addr = ctx.R10 + 60u;
        Write32(addr, value);
        }
        // Jumps over the short form so the flags AND at L_0201cd6c comes next.
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201CD6Cu, false);
        goto L_0201cd6c;
        }
        L_0201cd54: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CD40u, 3, false);
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CD60u, 3, false);
        {
            // With flag 0x2 set, adds R7 unscaled to the words at output+40 and output+56 only,
            // leaving +44, +48, +52 and +60 unchanged.
            uint addr = ctx.R10 + 40u;
            ctx.R1 = Loads.Word(addr);
        }
        {
            uint addr = ctx.R10 + 56u;
            ctx.R0 = Loads.Word(addr);
        }
        {
        uint a = ctx.R1;
        uint b = ctx.R7;
        uint r = a + b;
        ctx.R1 = r;
        }
        {
        uint a = ctx.R0;
        uint b = ctx.R7;
        uint r = a + b;
        ctx.R0 = r;
        }
        {
        uint value = ctx.R1;
        uint addr = ctx.R10 + 40u;
        Write32(addr, value);
        }
        {
        uint value = ctx.R0;
        uint addr = ctx.R10 + 56u;
        Write32(addr, value);
        }
        L_0201cd6c: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CD60u, 4, false);
        {
            // ANDs this node's flags into output+0, which started as 0xFFFFFFFF, so a bit stays
            // set only if every contributing node set it. Example: flags 0x1D, then 0x09, leave
            // 0x09.
            uint addr = ctx.R10 + 0u;
            ctx.R1 = Loads.Word(addr);
        }
        {
            uint addr = ctx.R13 + 24u;
            ctx.R0 = Loads.Word(addr);
        }
        {
        uint a = ctx.R1;
        uint b = ctx.R0;
        uint r = a & b;
        ctx.R0 = r;
        }
        {
        uint value = ctx.R0;
        uint addr = ctx.R10 + 0u;
        Write32(addr, value);
        }
        L_0201cd7c: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CD60u, 1, false);
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CD80u, 3, false);
        {
            // Advances to the next node and counts it in R6 whether it contributed or not; the
            // loop ends on a zero link.
            uint addr = ctx.R9 + 16u;
            ctx.R9 = Loads.Word(addr);
        }
        {
        uint a = ctx.R6;
        uint r = (uint)((int)a + 1);
        ctx.R6 = r;
        }
        {
        uint a = ctx.R9;
        uint b = 0x00000000u;
        uint c = a - b;
        ctx.N = (((int)c) < 0);
        ctx.Z = (c == 0);
        ctx.C = (a >= b);
        ctx.V = ((((a ^ b) & (a ^ c)) >> 31) & 1) != 0;
        }
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201CB98u, false);
            goto L_0201cb98;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CD80u, 4, false);
        {
        // After the loop, FUN_01FF901C is called with output+40, output+52 and output+64.
        uint a = ctx.R10;
        uint r = a + 40u;
        ctx.R0 = r;
        }
        {
        uint a = ctx.R10;
        uint r = a + 52u;
        ctx.R1 = r;
        }
        {
        uint a = ctx.R10;
        uint r = a + 64u;
        ctx.R2 = r;
        }
        Scheduler.Cycles += 2;
        {
        uint call_ret = 0x0201CD9Cu;
        ctx.R14 = call_ret;
        PushActiveCall(call_ret);
        Funcs.FUN_01FF901C(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(call_ret)) return; }
        L_0201cd9c: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CD80u, 1, false);
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CDA0u, 6, false);
        {
            // Conditional chain: each later word is loaded and tested only while the earlier ones
            // were zero, so Z ends set only if output+40, +44 and +48 are all zero. Example: 0, 0,
            // 5 clears Z at the third test and goes to L_0201cdcc.
            uint addr = ctx.R10 + 40u;
            ctx.R0 = Loads.Word(addr);
        }
        {
        uint a = ctx.R0;
        uint b = 0x00000000u;
        uint c = a - b;
        ctx.N = (((int)c) < 0);
        ctx.Z = (c == 0);
        ctx.C = (a >= b);
        ctx.V = ((((a ^ b) & (a ^ c)) >> 31) & 1) != 0;
        }
        if (ctx.Z) {
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R10 + 44u);
        }
        if (ctx.Z) {
        uint a = ctx.R0;
        uint b = 0x00000000u;
        uint c = a - b;
        ctx.N = (((int)c) < 0);
        ctx.Z = (c == 0);
        ctx.C = (a >= b);
        ctx.V = ((((a ^ b) & (a ^ c)) >> 31) & 1) != 0;
        }
        if (ctx.Z) {
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R10 + 48u);
        }
        if (ctx.Z) {
        uint a = ctx.R0;
        uint b = 0x00000000u;
        uint c = a - b;
        ctx.N = (((int)c) < 0);
        ctx.Z = (c == 0);
        ctx.C = (a >= b);
        ctx.V = ((((a ^ b) & (a ^ c)) >> 31) & 1) != 0;
        }
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201CDCCu, false);
            goto L_0201cdcc;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CDA0u, 2, false);
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CDC0u, 2, false);
        {
        // All-zero group: FUN_01FF97E4 gets slot SP+12, output+40 and 12, the reverse of the
        // head-node call that paired record+40 with SP+12.
        uint a = ctx.R13;
        uint r = a + 12u;
        ctx.R0 = r;
        }
        {
        uint a = ctx.R10;
        uint r = a + 40u;
        ctx.R1 = r;
        }
        {
        uint r = 0x0000000Cu;
        ctx.R2 = r;
        }
        Scheduler.Cycles += 2;
        {
        uint call_ret = 0x0201CDC8u;
        ctx.R14 = call_ret;
        PushActiveCall(call_ret);
        Funcs.FUN_01FF97E4(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(call_ret)) return; }
        L_0201cdc8: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CDC0u, 1, false);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201CDD8u, false);
        goto L_0201cdd8;
        L_0201cdcc: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CDC0u, 3, false);
        {
        // Nonzero group: FUN_01FF90FC is called with output+40 as both of its first two arguments.
        uint a = ctx.R10;
        uint r = a + 40u;
        ctx.R0 = r;
        }
        {
        uint a = ctx.R0;
        uint r = a;
        ctx.R1 = r;
        }
        Scheduler.Cycles += 2;
        {
        uint call_ret = 0x0201CDD8u;
        ctx.R14 = call_ret;
        PushActiveCall(call_ret);
        Funcs.FUN_01FF90FC(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(call_ret)) return; }
        L_0201cdd8: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CDC0u, 2, false);
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CDE0u, 5, false);
        {
            // Same all-zero test on output+64, +68 and +72, the group FUN_01FF901C received as its
            // third argument.
            uint addr = ctx.R10 + 64u;
            ctx.R0 = Loads.Word(addr);
        }
        {
        uint a = ctx.R0;
        uint b = 0x00000000u;
        uint c = a - b;
        ctx.N = (((int)c) < 0);
        ctx.Z = (c == 0);
        ctx.C = (a >= b);
        ctx.V = ((((a ^ b) & (a ^ c)) >> 31) & 1) != 0;
        }
        if (ctx.Z) {
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R10 + 68u);
        }
        if (ctx.Z) {
        uint a = ctx.R0;
        uint b = 0x00000000u;
        uint c = a - b;
        ctx.N = (((int)c) < 0);
        ctx.Z = (c == 0);
        ctx.C = (a >= b);
        ctx.V = ((((a ^ b) & (a ^ c)) >> 31) & 1) != 0;
        }
        if (ctx.Z) {
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R10 + 72u);
        }
        if (ctx.Z) {
        uint a = ctx.R0;
        uint b = 0x00000000u;
        uint c = a - b;
        ctx.N = (((int)c) < 0);
        ctx.Z = (c == 0);
        ctx.C = (a >= b);
        ctx.V = ((((a ^ b) & (a ^ c)) >> 31) & 1) != 0;
        }
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201CE08u, false);
            goto L_0201ce08;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CDE0u, 3, false);
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CE00u, 1, false);
        {
        // All-zero: FUN_01FF97E4 gets slot SP+0, output+64 and 12, matching the head-node call
        // that paired record+64 with SP+0.
        uint r = ctx.R13;
        ctx.R0 = r;
        }
        {
        uint a = ctx.R10;
        uint r = a + 64u;
        ctx.R1 = r;
        }
        {
        uint r = 0x0000000Cu;
        ctx.R2 = r;
        }
        Scheduler.Cycles += 2;
        {
        uint call_ret = 0x0201CE04u;
        ctx.R14 = call_ret;
        PushActiveCall(call_ret);
        Funcs.FUN_01FF97E4(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(call_ret)) return; }
        L_0201ce04: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CE00u, 1, false);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201CE14u, false);
        goto L_0201ce14;
        L_0201ce08: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CE00u, 3, false);
        {
        // Nonzero: FUN_01FF90FC is called with output+64 in both argument positions.
        uint a = ctx.R10;
        uint r = a + 64u;
        ctx.R0 = r;
        }
        {
        uint a = ctx.R0;
        uint r = a;
        ctx.R1 = r;
        }
        Scheduler.Cycles += 2;
        {
        uint call_ret = 0x0201CE14u;
        ctx.R14 = call_ret;
        PushActiveCall(call_ret);
        Funcs.FUN_01FF90FC(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(call_ret)) return; }
        L_0201ce14: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CE00u, 3, false);
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CE20u, 1, false);
        {
        // The final FUN_01FF901C call takes output+64, output+40 and output+52, a different order
        // from the call made right after the loop.
        uint a = ctx.R10;
        uint r = a + 64u;
        ctx.R0 = r;
        }
        {
        uint a = ctx.R10;
        uint r = a + 40u;
        ctx.R1 = r;
        }
        {
        uint a = ctx.R10;
        uint r = a + 52u;
        ctx.R2 = r;
        }
        Scheduler.Cycles += 2;
        {
        uint call_ret = 0x0201CE24u;
        ctx.R14 = call_ret;
        PushActiveCall(call_ret);
        Funcs.FUN_01FF901C(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(call_ret)) return; }
        L_0201ce24: ;
        Scheduler.Cycles += 1;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201CE20u, 3, false);
        {
        // Blending success returns 1 after freeing the locals and popping the frame; this label is
        // also the resume target after the final call.
        uint value = 0x00000001u;
        ctx.R0 = value;
        }
        {
        uint a = ctx.R13;
        uint r = (uint)((int)a + 112);
        ctx.R13 = r;
        }
        {
            uint frame = ctx.R13;
            uint addr = frame;
            ctx.R3 = Read32(addr + 0u);
            ctx.R4 = Read32(addr + 4u);
            ctx.R5 = Read32(addr + 8u);
            ctx.R6 = Read32(addr + 12u);
            ctx.R7 = Read32(addr + 16u);
            ctx.R8 = Read32(addr + 20u);
            ctx.R9 = Read32(addr + 24u);
            ctx.R10 = Read32(addr + 28u);
            ctx.R11 = Read32(addr + 32u);
            uint ret = Read32(addr + 36u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 10, false);
            ctx.R13 = frame + 40u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1) != 0);
            if ((ret & ~1u) != __retLR) {
            switch (ret & ~1u) {
            case 0x0201CAA8:
                goto L_0201caa8;
            case 0x0201CAB4:
                goto L_0201cab4;
            case 0x0201CAC0:
                goto L_0201cac0;
            case 0x0201CACC:
                goto L_0201cacc;
            case 0x0201CADC:
                goto L_0201cadc;
            case 0x0201CB14:
                goto L_0201cb14;
            case 0x0201CB1C:
                goto L_0201cb1c;
            case 0x0201CB68:
                goto L_0201cb68;
            case 0x0201CB74:
                goto L_0201cb74;
            case 0x0201CB98:
                goto L_0201cb98;
            case 0x0201CBE0:
                goto L_0201cbe0;
            case 0x0201CC08:
                goto L_0201cc08;
            case 0x0201CC24:
                goto L_0201cc24;
            case 0x0201CCCC:
                goto L_0201cccc;
            case 0x0201CD54:
                goto L_0201cd54;
            case 0x0201CD6C:
                goto L_0201cd6c;
            case 0x0201CD7C:
                goto L_0201cd7c;
            case 0x0201CDCC:
                goto L_0201cdcc;
            case 0x0201CDD8:
                goto L_0201cdd8;
            case 0x0201CE08:
                goto L_0201ce08;
            case 0x0201CE14:
                goto L_0201ce14;
            default:
                if ((ret & ~1u) - 0x0201CA42u < 0x3EE) {
                    throw JumpError("FUN_0201CA40", 0x0201CE2Cu, ret);
                }
                // Not found in branch list, use an indirect call (branch list may be incomplete)
                uint link = ctx.R14;
                IndirectJump(ctx, ret);
                TailJump(ctx, link, __retLR);
                break;
            }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ret & 0x00000001u) << 5), 0xff);
        }
        }
    }
}
