/*
 * Repeatedly passes the object given in r0 to FUN_037FCF08 until that call returns nonzero, with
 * the whole loop placed between a call to FUN_037FE584 and a call to FUN_037FE598. r7 keeps the
 * object. r5 keeps the value FUN_037FE584 returned so it can be handed to FUN_037FE598. r6 holds
 * the word at offset 4 of the structure whose address is the literal at 0x37FCEB0. While
 * FUN_037FCF08 returns zero, the object is stored at offset 0x68 of that structure, FUN_037FC860
 * is called with it, and the slot is then cleared with r4, which stays 0. Registers r3 to r7 and
 * lr are saved on entry and restored by the final pop.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /*
         * Function: FUN_037FCE60
         * Entry:    037FCE60 (ARM)
         * Exit:     037FCEB4 (return)
         * Size:     84 bytes
         * Blocks:   6
         * Thumb:    no
         * ARM reachable: yes
         */
        public static void FUN_037FCE60(RecompContext ctx) {
            Recomp.NoteEntry(0x37FCE60u);
            uint resumeReturnThumb = ctx.R14 & ~1u;
            // When a resume is pending, each TakePendingResume test matches one of the six call
            // return addresses below and jumps straight to the label after that call, so the push
            // and earlier steps are not replayed.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x37FCE6Cu)) {
                    goto BlockA;
                }
                if (Recomp.TakePendingResume(0x37FCE7Cu)) {
                    goto BlockB;
                }
                if (Recomp.TakePendingResume(0x37FCE84u)) {
                    goto BlockC;
                }
                if (Recomp.TakePendingResume(0x37FCE98u)) {
                    goto BlockD;
                }
                if (Recomp.TakePendingResume(0x37FCEA0u)) {
                    goto BlockE;
                }
                if (Recomp.TakePendingResume(0x37FCEA8u)) {
                    goto BlockF;
                }
            }
            Scheduler.Cycles += 6; // BlockStep (3 instructions)
            /* @037FCE60 */ Recomp.NoteBlock(ctx, 0x37FCE60u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x37FCE60u);
            uint _push_start_0037fce60 = ctx.R13;
            // The push stores six words below sp, lowest register at the lowest address. For
            // example, with sp 0x03800F00, r3 goes to 0x03800EE8 and lr to 0x03800EFC, and sp
            // becomes 0x03800EE8. BlockF reads the words back from the same offsets.
            uint _push_addr_0037fce60 = _push_start_0037fce60 - 0x18u;
            Memory.Write32(_push_addr_0037fce60 + 0x0u, ctx.R3);
            Memory.Write32(_push_addr_0037fce60 + 0x4u, ctx.R4);
            Memory.Write32(_push_addr_0037fce60 + 0x8u, ctx.R5);
            Memory.Write32(_push_addr_0037fce60 + 0xcu, ctx.R6);
            Memory.Write32(_push_addr_0037fce60 + 0x10u, ctx.R7);
            Memory.Write32(_push_addr_0037fce60 + 0x14u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_push_addr_0037fce60, 6); /* push {r3, r4, r5, r6, r7, lr} */
            ctx.R13 = _push_start_0037fce60 - 0x18u; /* push {r3, r4, r5, r6, r7, lr} */
            ctx.R7 = ctx.R0;
            Scheduler.Cycles += 4; // BlockStep (1 instructions)
            // lr is set to the true return address before the call, so the callee's own return
            // check compares against it; PushActiveCall and PopActiveCall bracket the call with
            // that same address.
            ctx.R14 = 0x37FCE6Cu; /* bl #0x1714 (FUN_037FE584) */
            Recomp.PushActiveCall(0x37FCE6Cu);
            Funcs.FUN_037FE584(ctx);
            Recomp.PopActiveCall();
            // If the runtime is unwinding and TryResumeAt refuses this return address, the
            // function returns at once; otherwise execution runs on into the next label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FCE6Cu)) return;
        BlockA:
            Scheduler.Cycles += 12; // BlockStep (3 instructions)
            ctx.R1 = Loads.Word( /* [pc, #0x3c] */ 0x37fceb0u);
            // r5 must survive the whole loop because BlockE hands it back to FUN_037FE598.
            ctx.R5 = ctx.R0;
            ctx.R6 = Loads.Word( /* [r1, #4] */ ctx.R1 + 4u);
            // r4 is the zero later written into offset 0x68 to clear the slot after each
            // FUN_037FC860 call.
            ctx.R4 = 0;
        BlockB:
            Scheduler.Cycles += 4; // BlockStep (1 instructions)
            /* @037FCE7C */ Recomp.NoteBlock(ctx, 0x37FCE7Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x37FCE7Cu);
            // Loop head: the object is reloaded from r7 on each pass because the previous calls
            // leave their own values in r0.
            ctx.R0 = ctx.R7;
            Scheduler.Cycles += 4; // BlockStep (1 instructions)
            ctx.R14 = 0x37FCE84u; /* bl #0x80 (FUN_037FCF08) */
            Recomp.PushActiveCall(0x37FCE84u);
            Funcs.FUN_037FCF08(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FCE84u)) return;
        BlockC:
            Scheduler.Cycles += 4; // BlockStep (1 instructions)
            /* @037fce84 (inline) */
            {
                // A compare against 0 always sets C and always clears V, so only Z matters for the
                // branch below.
                uint _cmp_lhs_037fce8c = ctx.R0;
                uint _cmp_rhs_037fce8c = 0u;
                uint _cmp_res_037fce8c = _cmp_lhs_037fce8c - _cmp_rhs_037fce8c;
                ctx.N = (_cmp_res_037fce8c & 0x80000000u) != 0;
                ctx.Z = _cmp_res_037fce8c == 0;
                ctx.C = _cmp_lhs_037fce8c >= _cmp_rhs_037fce8c;
                ctx.V = (((_cmp_lhs_037fce8c ^ _cmp_rhs_037fce8c) & (_cmp_lhs_037fce8c ^ _cmp_res_037fce8c)) & 0x80000000u) != 0;
            }
            // A nonzero result leaves the loop. As FUN_037FCF10 shows, that result is 1 when the
            // object's word at offset 8 was 0 or already equal to r6, and 0 otherwise.
            if (!ctx.Z) {
                Scheduler.Cycles += 4; // BlockStep (1 instructions)
                goto BlockE;
            }
            Scheduler.Cycles += 6; // BlockStep (2 instructions)
            // The object sits in offset 0x68 of r6's structure only for the duration of the
            // FUN_037FC860 call.
            Memory.Write32( /* [r6, #0x68] */ ctx.R6 + 104u, ctx.R7);
            ctx.R0 = ctx.R7;
            Scheduler.Cycles += 4; // BlockStep (1 instructions)
            ctx.R14 = 0x37FCE98u; /* bl #-0x63c (FUN_037FC860) */
            Recomp.PushActiveCall(0x37FCE98u);
            Funcs.FUN_037FC860(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FCE98u)) return;
        BlockD:
            Scheduler.Cycles += 4; // BlockStep (1 instructions)
            // The slot is cleared, and then the claim is retried from BlockB.
            Memory.Write32( /* [r6, #0x68] */ ctx.R6 + 104u, ctx.R4);
            Scheduler.Cycles += 4; // BlockStep (1 instructions)
            goto BlockB;
        BlockE:
            Scheduler.Cycles += 4; // BlockStep (1 instructions)
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += 4; // BlockStep (1 instructions)
            ctx.R14 = 0x37FCEA8u; /* bl #0x16ec (FUN_037FE598) */
            Recomp.PushActiveCall(0x37FCEA8u);
            Funcs.FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FCEA8u)) return;
        BlockF:
            Scheduler.Cycles += 6; // BlockStep (2 instructions)
            /* @037fcea8 (pop) */
            {
                uint _pop_base_037fcec0 = ctx.R13;
                uint _pop_addr_037fcec0 = _pop_base_037fcec0;
                ctx.R3 = Memory.Read32(_pop_addr_037fcec0 + 0x0u);
                ctx.R4 = Memory.Read32(_pop_addr_037fcec0 + 0x4u);
                ctx.R5 = Memory.Read32(_pop_addr_037fcec0 + 0x8u);
                ctx.R6 = Memory.Read32(_pop_addr_037fcec0 + 0xcu);
                ctx.R7 = Memory.Read32(_pop_addr_037fcec0 + 0x10u);
                ctx.R14 = Memory.Read32(_pop_addr_037fcec0 + 0x14u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_addr_037fcec0, 6); /* pop {r3, r4, r5, r6, r7, pc} */
                ctx.R13 = _pop_base_037fcec0 + 0x18u; /* pop {r3, r4, r5, r6, r7, pc} */
            }
            uint _jumpTarget2 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles( /* pop {r3, r4, r5, r6, r7, pc} */ _jumpTarget2, ((_jumpTarget2) & 1u) != 0u);
            // A popped address equal to the lr captured at entry is an ordinary return. Any other
            // address is checked against the in-function resume points first.
            if ((_jumpTarget2 & ~1u) != resumeReturnThumb) {
                switch (_jumpTarget2 & ~1u) {
                    case 0x37FCE7Cu: goto BlockB;
                    case 0x37FCEA0u: goto BlockE;
                    default: break;
                }
                // Addresses inside this function that are not one of the known block starts cannot
                // be continued, so a JumpError is thrown.
                if ((_jumpTarget2 & ~1u) >= 0x37fce62u && (_jumpTarget2 & ~1u) < 0x37fceb0u) throw Recomp.JumpError("FUN_037FCE60", 0x37fceacu, _jumpTarget2);
                /* indirect target outside recompiled images; keeping it next-boundary-safe for reentry */
                uint _indirectTargetThumb2 = ctx.R14;
                // Targets outside the function are dispatched through IndirectJump, and then
                // TailJump resumes relative to the entry return address.
                Recomp.IndirectJump(ctx, _jumpTarget2);
                Recomp.TailJump(ctx, _indirectTargetThumb2, resumeReturnThumb);
            }
            // Bit 0 of the target becomes CPSR bit 5 (the mask 0xffffffdf clears only that bit).
            // For example, 0x02001235 sets it and 0x02001234 clears it.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((_jumpTarget2 & 1) << 5), 0xffu); /* pop {r3, r4, r5, r6, r7, pc} */
        }
    }
}
