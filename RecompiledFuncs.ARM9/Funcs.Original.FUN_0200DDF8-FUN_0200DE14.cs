/*
 * Models two ARM9 Thumb routines on an emulated CPU context, charging each step's fetch, memory
 * and branch cost to the shared scheduler cycle counter and servicing pending events once it
 * reaches NextEvent. FUN_0200DDF8 passes 1 to FUN_0200FC78, stores R4 into the word at 0x021171EC
 * + 12, then passes 1 to FUN_0200DE14. FUN_0200DE14 keeps its argument in R4. When that +12 word
 * is zero, it calls FUN_0201AA38 and, if the word at +4 holds a nonzero address, calls that
 * address and clears the word. Every path that is not unwinding then passes the argument to
 * FUN_0200DE3C. Each direct call is wrapped in an active-call push and pop, and a resume label
 * follows it, so an unwinding pass can either leave the frame or re-enter just after the call.
 */
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_0200DDF8(LibRecomp.RecompContext ctx)
            {
                // 33611256 is 0x0200DDF8, the address of this routine itself.
                NoteEntry(33611256u);
                // lr70 keeps the caller's return address with the Thumb bit cleared, so the final
                // POP can tell an ordinary return from a redirected one.
                uint lr70 = ctx.R14 & 0xFFFFFFFE;
                if (HasPendingResume)
                {
                    // A pending resume jumps past the prologue straight to the label after the
                    // matching call.
                    if (TakePendingResume(0x0200DE02u)) goto L_200DE02;
                    if (TakePendingResume(0x0200DE0Cu)) goto L_200DE0C;
                }
                // PUSH  {r4, lr}
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33611232u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33611264u, 1, true);
                NoteBlock(ctx, 33611256u);
                // Events are serviced before this block changes any register or memory, so a
                // handler sees the state at entry.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 33611256u);
                uint sp = ctx.R13;
                // PUSH stores R4 at SP-8 and LR at SP-4, lowest register at lowest address, and SP
                // is lowered only after both writes; SequentialSaving subtracts a saving for the
                // two consecutive accesses.
                uint address = sp - 8;
                NTRModern.ARM9.Memory.Write32(address, ctx.R4);
                NTRModern.ARM9.Memory.Write32(address + 4, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address, 2, true);
                ctx.R13 = sp - 8u;
                // MOV  r0, #1
                ctx.R0 = 1u;
                // MOV  r4, r0
                uint _mov_out1266 = 1u; ctx.N = (int)_mov_out1266 < 0; ctx.Z = _mov_out1266 == 0u; ctx.R4 = _mov_out1266;
                // 33619064 is 0x0200FC78, so the branch cost is charged for the callee's address.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33619064u, true);
                // Bit 0 set in 0x0200DE03 marks a Thumb return, while the even address 0x0200DE02
                // is what PushActiveCall and TryResumeAt use.
                ctx.R14 = 0x0200DE03u; // bl: rts returns to 0200DE03
                PushActiveCall(0x0200DE02u);
                Funcs.FUN_0200FC78(ctx);
                PopActiveCall();
                // While unwinding, this frame returns at once unless TryResumeAt accepts
                // 0x0200DE02, in which case execution falls into the label below.
                if (IsUnwinding && !TryResumeAt(0x0200DE02u)) return;
            L_200DE02:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33611264u, 5, true);
                // R0 gets the word 0x021171EC, with a word-read cost charged at 0x0200DE10; the
                // store below therefore lands at 0x021171F8.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33611280u); ctx.R0 = 0x021171ECu;
                // STR  r4, [r0, #0xc]
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 12, ctx.R4);
                // MOVS r0, #1
                uint _mov_out1270 = 1u; ctx.N = (int)_mov_out1270 < 0; ctx.Z = _mov_out1270 == 0u; ctx.R0 = _mov_out1270;
                // 33611284 is 0x0200DE14, the callee.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33611284u, true);
                ctx.R14 = 0x0200DE0Du; // bl: rts returns to 0200DE0D
                PushActiveCall(0x0200DE0Cu);
                Funcs.FUN_0200DE14(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0200DE0Cu)) return;
            L_200DE0C:
                NTRModern.ARM9.Scheduler.Cycles += 1 /* bxpc */ + LibRecomp.ARM9.CPUTiming.FetchCycles(33611264u, 1, true);
                // POP  {r4, pc}
                uint sp2 = ctx.R13; address = sp2;
                // POP reads R4 and the return address back from the two slots the PUSH wrote and
                // raises SP by 8.
                ctx.R4 = NTRModern.ARM9.Memory.Read32(address);
                uint lr71 = NTRModern.ARM9.Memory.Read32(address + 4);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address, 2, false);
                ctx.R13 = sp2 + 8;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(lr71, (lr71 & 1) != 0);
                // When the popped address differs from lr70, one inside this body (0x0200DDFA up
                // to 0x0200DE14) throws JumpError, and any other is run through IndirectJump and
                // then TailJump with the caller's return address.
                if ((lr71 & 0xFFFFFFFE) != lr70)
                {
                    if ((lr71 & 0xFFFFFFFE) >= 0x0200ddfa && (lr71 & 0xFFFFFFFE) < 0x0200de14) throw JumpError("FUN_0200DDF8", 0x0200DE0Cu, lr71);
                    uint lr72 = ctx.R14;
                    IndirectJump(ctx, lr71);
                    TailJump(ctx, lr72, lr70);
                }
                // Bit 5 of CPSR (the T bit) follows bit 0 of the return address. For example, the
                // return address = 0x0200DE03 sets T, and an even return address clears it.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (lr71 & 1) << 5, 0xFF);
            }
            public static void FUN_0200DE14(LibRecomp.RecompContext ctx)
            {
                NoteEntry(33611284u);
                // Like lr70, lr75 is the caller's return address without its Thumb bit, checked
                // against the popped address at the end.
                uint lr75 = ctx.R14 & 0xFFFFFFFE;
                if (HasPendingResume)
                {
                    // Each label after a call, plus the shared tail at 0x0200DE30, can be
                    // re-entered on a pending resume.
                    if (TakePendingResume(0x0200DE24u)) goto L_200DE24;
                    if (TakePendingResume(0x0200DE2Cu)) goto L_200DE2C;
                    if (TakePendingResume(0x0200DE30u)) goto L_200DE30;
                    if (TakePendingResume(0x0200DE36u)) goto L_200DE36;
                }
                // PUSH  {r3, r4, r5, lr}
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33611264u, 6, true);
                NoteBlock(ctx, 33611284u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 33611284u);
                uint sp = ctx.R13;
                // R3, R4, R5 and LR go to SP-16, SP-12, SP-8 and SP-4 in that order.
                uint address = sp - 16;
                NTRModern.ARM9.Memory.Write32(address, ctx.R3);
                NTRModern.ARM9.Memory.Write32(address + 4, ctx.R4);
                NTRModern.ARM9.Memory.Write32(address + 8, ctx.R5);
                NTRModern.ARM9.Memory.Write32(address + 12, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address, 4, true);
                ctx.R13 = sp - 16u;
                // R5 holds base 0x021171EC for every later field access, with the read cost
                // charged at 0x0200DE38.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33611320u); ctx.R5 = 0x021171ECu;
                // MOVS r4, r0
                ctx.R4 = ctx.R0;
                // LDR  r0, [r5, #0xc]
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 12);
                // CMP  r0, #0
                uint _cmp_lhs556 = ctx.R0; uint _cmp_rhs452 = 0u; uint _cmp_r553 = _cmp_lhs556 - _cmp_rhs452; ctx.N = (int)_cmp_r553 < 0; ctx.Z = _cmp_r553 == 0u; ctx.C = _cmp_lhs556 >= _cmp_rhs452; ctx.V = (int)((_cmp_lhs556 ^ _cmp_rhs452) & (_cmp_lhs556 ^ _cmp_r553)) < 0;
                // BNE
                if (!ctx.Z)
                {
                    // A nonzero +12 word skips FUN_0201AA38 and the +4 handling. When called from
                    // FUN_0200DDF8, which stores R4 there just before, that word is 1 if R4 was
                    // still 1, so this branch is taken.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33611312u, true);
                    goto L_200DE30;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33611296u, 2, true);
                // 33663544 is 0x0201AA38.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33663544u, true);
                ctx.R14 = 0x0200DE25u; // bl: rts returns to 0200DE25
                PushActiveCall(0x0200DE24u);
                Funcs.FUN_0201AA38(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0200DE24u)) return;
            L_200DE24:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33611296u, 3, true);
                // LDR  r0, [r5, #4]
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 4);
                // CMP  r0, #0
                uint _cmp_lhs557 = ctx.R0; uint _cmp_rhs453 = 0u; uint _cmp_r554 = _cmp_lhs557 - _cmp_rhs453; ctx.N = (int)_cmp_r554 < 0; ctx.Z = _cmp_r554 == 0u; ctx.C = _cmp_lhs557 >= _cmp_rhs453; ctx.V = (int)((_cmp_lhs557 ^ _cmp_rhs453) & (_cmp_lhs557 ^ _cmp_r554)) < 0;
                // BEQ
                if (ctx.Z)
                {
                    // A zero +4 word leaves nothing to call, so the word is left as it is.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33611312u, true);
                    goto L_200DE30;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33611296u, 1, true);
                // blx rX
                uint funcAddr67 = ctx.R0;
                ctx.R14 = 0x0200DE2Du;
                // Bit 0 of the loaded address selects Thumb or ARM jump timing, and LookupFunc
                // maps the address to the routine to run; LR 0x0200DE2D returns it to Thumb code
                // at 0x0200DE2C.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(funcAddr67, (funcAddr67 & 1) != 0);
                ctx.R14 = 0x0200DE2Du;
                LookupFunc(funcAddr67)(ctx);
                if (IsUnwinding && !TryResumeAt(0x0200DE2Cu)) return;
            L_200DE2C:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33611296u, 2, true);
                // MOV  r0, #0
                ctx.R0 = 0u;
                // STR  r0, [r5, #4]
                NTRModern.ARM9.Memory.Write32(ctx.R5 + 4, ctx.R0);
            // Both skip branches and the fall-through after clearing +4 meet here.
            L_200DE30:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33611296u, 3, true);
                // ADDS r0, r4, #0
                uint _adds_a557 = ctx.R4; uint _adds_b45 = 0u; uint _adds_r555 = _adds_a557 + _adds_b45; ctx.N = (int)_adds_r555 < 0; ctx.Z = _adds_r555 == 0u; ctx.C = _adds_r555 < _adds_a557; ctx.V = (int)((_adds_a557 ^ _adds_r555) & (_adds_b45 ^ _adds_r555)) < 0; ctx.R0 = _adds_r555;
                // BL
                ctx.R14 = 0x0200DE37u; // bl: rts returns to 0200DE37
                // The ADDS above copies the saved argument back into R0 for FUN_0200DE3C; adding
                // zero leaves C and V clear. 33611324 is 0x0200DE3C.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33611324u, true);
                PushActiveCall(0x0200DE36u);
                Funcs.FUN_0200DE3C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0200DE36u)) return;
            L_200DE36:
                NTRModern.ARM9.Scheduler.Cycles += 1 /* bxpc */ + LibRecomp.ARM9.CPUTiming.FetchCycles(33611296u, 1, true);
                // POP  {r3, r4, r5, pc}
                uint sp2 = ctx.R13; address = sp2;
                // POP restores R3 to R5 from the frame and reads the saved LR into lr76 before
                // raising SP by 16.
                ctx.R3 = NTRModern.ARM9.Memory.Read32(address);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(address + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(address + 8);
                uint lr76 = NTRModern.ARM9.Memory.Read32(address + 12);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address, 4, false);
                ctx.R13 = sp2 + 16;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(lr76, (lr76 & 1) != 0);
                if ((lr76 & 0xFFFFFFFE) != lr75)
                {
                    // A popped address of 0x0200DE2C or 0x0200DE30 continues at that label in this
                    // routine. Any other address from 0x0200DE16 up to 0x0200DE3C throws
                    // JumpError, and one outside that range goes through IndirectJump and
                    // TailJump.
                    switch (lr76 & 0xFFFFFFFE)
                    {
                        case 0x0200DE2Cu: goto L_200DE2C;
                        case 0x0200DE30u: goto L_200DE30;
                    }
                    if ((lr76 & 0xFFFFFFFE) >= 0x0200de16 && (lr76 & 0xFFFFFFFE) < 0x0200de3c) throw JumpError("FUN_0200DE14", 0x0200DE36u, lr76);
                    uint lr77 = ctx.R14;
                    IndirectJump(ctx, lr76);
                    TailJump(ctx, lr77, lr75);
                }
                // Same T-bit update as at the end of FUN_0200DDF8, taken from lr76.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (lr76 & 1) << 5, 0xFF);
            }
        }
    }
}
