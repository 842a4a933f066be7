/*
 * Runs two guest ARM9 Thumb routines against a shared register context, one statement group per
 * guest instruction named in the comment above it, while charging fetch, load and branch costs to
 * the scheduler's cycle counter. FUN_020B2FF4 reads the word at offset 4 of a fixed address. When
 * that word is nonzero it passes it to two calls in turn; it then clears the word and hands back
 * its own argument in r0. FUN_020B301C picks a 44-byte entry from an array held by an object,
 * fills up to three words of a caller buffer depending on a type word in that entry, and returns
 * 0, or 0xFFFFFFFF when the index is not below the word at object offset 100. Both routines use
 * the same frame shape: save registers on the guest stack, resume mid-body when a pending resume
 * names a known address, and on exit either return to the caller or dispatch the popped address
 * elsewhere.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // 0x020B2FF4
            public static void FUN_020B2FF4(LibRecomp.RecompContext ctx)
            {
                // NoteEntry receives 34287604, which is 0x020B2FF4, the routine's entry address.
                LibRecomp.ARM9.Recomp.NoteEntry(34287604u);
                // The caller's return address with bit 0, the Thumb flag, cleared. The exit
                // compares the popped return address with it to tell a normal return from a
                // redirected one.
                uint ret = ctx.R14 & 4294967294u;
                // Each candidate is the return address of one call below: 34287622 is 0x020B3006,
                // after FUN_020B2C54, and 34287628 is 0x020B300C, after FUN_0205799C. A match
                // jumps past that call and skips the prologue, so R13 must already point at the
                // frame saved on the earlier run.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34287622u)) goto Lbl0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34287628u)) goto Lbl1;
                }

                // PUSH {r3-r5, r14}
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34287584u, 6, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34287604u);
                // Events are serviced only here, once per entry, after the first block's fetch
                // cost has been added; later blocks add cycles without checking.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34287604u);
                // The four registers are stored at ascending addresses from R13 - 16, lowest
                // register first, and R13 is lowered only after all stores. The POP below reads
                // them back in the same order.
                uint r32 = ctx.R13;
                uint r31 = r32 - 16u;
                NTRModern.ARM9.Memory.Write32(r31 + 0u, ctx.R3);
                NTRModern.ARM9.Memory.Write32(r31 + 4u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(r31 + 8u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(r31 + 12u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r31, 4, true);
                ctx.R13 = r32 - 16u;

                // MOV r4, r0
                ctx.R4 = ctx.R0;

                // LDR r0, [pc, #28]
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34287640u);
                // The literal-pool load is folded into a constant, and only its read cost is
                // charged, at pool address 34287640.
                ctx.R0 = 35289056u;

                // LDR r5, [r0, #4]
                ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u);

                // CMP r5, #0
                uint r33 = ctx.R5;
                // Only Z is computed because BEQ tests nothing else; N, C and V keep their
                // previous values.
                ctx.Z = r33 == 0u;

                // BEQ #0x20b300c
                if (ctx.Z)
                {
                    // A zero word skips both calls but still reaches the store that writes zero
                    // back.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34287628u, true);
                    goto Lbl1;
                }

                // MOV r0, r5
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34287616u, 3, true);
                uint r34 = ctx.R5;
                uint imm0 = 0u;
                // A MOV between low registers is computed as adding 0 with flags, so C and V
                // always come out false and N and Z reflect the copied value.
                uint r35 = r34 + imm0;
                ctx.N = (int)r35 < 0;
                ctx.Z = r35 == 0u;
                ctx.C = r35 < r34;
                ctx.V = (((r34 ^ r35) & (imm0 ^ r35)) & 0x80000000u) != 0;
                ctx.R0 = r35;

                // BL #0x20b2c54
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34286676u, true);
                // 34287623 is the return address 0x020B3006 with bit 0 set, marking a Thumb
                // return.
                ctx.R14 = 34287623u;
                // The call is bracketed by PushActiveCall and PopActiveCall with the same address
                // that TakePendingResume and TryResumeAt use for this call site.
                LibRecomp.ARM9.Recomp.PushActiveCall(34287622u);
                Funcs.FUN_020B2C54(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If the callee left an unwind in progress, the routine continues at Lbl0 only
                // when TryResumeAt accepts this address. Otherwise it returns at once, without
                // restoring its saved registers or R13.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34287622u))
                    return;

                // Resume point after FUN_020B2C54. R5 is read again here, so the callee must leave
                // it holding the word loaded before the call.
                Lbl0:
                // MOV r0, r5
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34287616u, 3, true);
                uint r37 = ctx.R5;
                uint imm1 = 0u;
                uint r38 = r37 + imm1;
                ctx.N = (int)r38 < 0;
                ctx.Z = r38 == 0u;
                ctx.C = r38 < r37;
                ctx.V = (((r37 ^ r38) & (imm1 ^ r38)) & 0x80000000u) != 0;
                ctx.R0 = r38;

                // BL #0x205799c
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33913244u, true);
                // 34287629 is 0x020B300C with the Thumb bit set, the same address at which Lbl1
                // starts.
                ctx.R14 = 34287629u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34287628u);
                Funcs.FUN_0205799C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34287628u))
                    return;

                // Reached by falling through after both calls, by the zero branch, or by a resume;
                // in every case the word at offset 4 of the fixed address is set to 0.
                Lbl1:
                // LDR r0, [pc, #8]
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34287616u, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34287640u);
                // Same constant as before. Unless something else writes that word, a later entry
                // takes the zero branch and skips both calls.
                ctx.R0 = 35289056u;

                // MOV r1, #0
                ctx.R1 = 0u;

                // STR r1, [r0, #4]
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);

                // MOV r0, r4
                uint r39 = ctx.R4;
                // The routine returns its own incoming r0, saved in R4 at entry, with flags set
                // from it as for the earlier MOV.
                uint imm2 = 0u;
                uint r310 = r39 + imm2;
                ctx.N = (int)r310 < 0;
                ctx.Z = r310 == 0u;
                ctx.C = r310 < r39;
                ctx.V = (((r39 ^ r310) & (imm2 ^ r310)) & 0x80000000u) != 0;
                ctx.R0 = r310;

                // POP {r3-r5, r15}
                uint r311 = ctx.R13;
                uint r312 = r311;
                // Restores R3-R5 from the frame written in the prologue. The saved R14 is read
                // into a local instead, because it becomes the branch target.
                ctx.R3 = NTRModern.ARM9.Memory.Read32(r312 + 0u);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(r312 + 4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(r312 + 8u);
                uint r313 = NTRModern.ARM9.Memory.Read32(r312 + 12u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r312, 4, false);
                ctx.R13 = r311 + 16u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r313, (r313 & 1u) != 0u);
                // A popped address equal to the caller's return ends the routine normally. Any
                // other value means the stored word on the guest stack changed, and it is
                // dispatched below.
                if ((r313 & ~1u) != ret)
                {
                    // 0x020B300C is Lbl1's address, so control loops back to the clearing store
                    // and pops again.
                    if ((r313 & ~1u) == 34287628u) goto Lbl1;
                    // Unsigned range test for 34287606 through 34287643, the rest of this
                    // routine's body. For example, 34287600 - 34287606 wraps to about 4.29 billion
                    // and fails the test. Only in-body targets without a label therefore raise
                    // JumpError.
                    if ((r313 & ~1u) - 34287606u < 38u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B2FF4", 34287636u, r313);
                    // R14 is saved before IndirectJump runs the target; TailJump then receives it
                    // together with the caller's original return address.
                    uint r314 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, r313);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, r314, ret);
                }
                // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit.
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((r313 & 1u) << 5), 255);
            }

            // 0x020B301C
            public static void FUN_020B301C(LibRecomp.RecompContext ctx)
            {
                // 34287644 is 0x020B301C, this routine's entry address.
                LibRecomp.ARM9.Recomp.NoteEntry(34287644u);
                uint ret = ctx.R14 & 4294967294u;
                // Each candidate is either a call's return address (34287668 after FUN_0200E480,
                // 34287734 after FUN_020A92FC) or a branch target's start. A match enters at that
                // label with the frame already on the guest stack, so R13 and R4-R7 must hold the
                // values from the earlier run.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34287668u)) goto Lbl0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34287696u)) goto Lbl1;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34287714u)) goto Lbl2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34287728u)) goto Lbl3;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34287734u)) goto Lbl4;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34287736u)) goto Lbl5;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34287760u)) goto Lbl6;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34287764u)) goto Lbl7;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34287766u)) goto Lbl8;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34287770u)) goto Lbl9;
                }

                // PUSH {r3-r7, r14}
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34287616u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34287648u, 5, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34287644u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34287644u);
                // Six registers are stored at ascending addresses from R13 - 24, and R13 is
                // lowered afterwards. Both POP sequences below read back this same layout.
                uint r32 = ctx.R13;
                uint r31 = r32 - 24u;
                NTRModern.ARM9.Memory.Write32(r31 + 0u, ctx.R3);
                NTRModern.ARM9.Memory.Write32(r31 + 4u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(r31 + 8u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(r31 + 12u, ctx.R6);
                NTRModern.ARM9.Memory.Write32(r31 + 16u, ctx.R7);
                NTRModern.ARM9.Memory.Write32(r31 + 20u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r31, 6, true);
                ctx.R13 = r32 - 24u;

                // MOV r5, r0
                ctx.R5 = ctx.R0;

                // LDR r7, [r5, #100]
                ctx.R7 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 100u);

                // MOV r6, r1
                ctx.R6 = ctx.R1;

                // MOV r4, r2
                ctx.R4 = ctx.R2;

                // CMP r7, r6
                uint r33 = ctx.R7;
                // Signed comparison. BLE below is taken when Z is set or N differs from V, that
                // is, when the word at offset 100 is less than or equal to the index as signed
                // integers.
                uint r6 = ctx.R6;
                uint r34 = r33 - r6;
                ctx.N = (int)r34 < 0;
                ctx.Z = r34 == 0u;
                ctx.C = r33 >= r6;
                ctx.V = (((r33 ^ r6) & (r33 ^ r34)) & 0x80000000u) != 0;

                // BLE #0x20b309a
                if (ctx.Z || (ctx.N != ctx.V))
                {
                    // Out-of-range index: nothing is called or written, and the routine returns
                    // 0xFFFFFFFF.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34287770u, true);
                    goto Lbl9;
                }

                // MOV r0, r4
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34287648u, 5, true);
                // N and Z are not computed here because MOV r2, #12 sets them right afterwards.
                uint r4 = ctx.R4;
                uint imm0 = 0u;
                uint r35 = r4 + imm0;
                ctx.C = r35 < r4;
                ctx.V = (((r4 ^ r35) & (imm0 ^ r35)) & 0x80000000u) != 0;
                ctx.R0 = r35;

                // MOV r1, #0
                ctx.R1 = 0u;

                // MOV r2, #12
                uint r23 = 12u;
                ctx.N = (int)r23 < 0;
                ctx.Z = r23 == 0u;
                ctx.R2 = r23;

                // BL #0x200e480
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33612928u, true);
                // FUN_0200E480 is called with the output buffer, 0 and 12 in r0-r2. The three
                // words this routine may later write, at offsets 0, 4 and 8, span 12 bytes.
                ctx.R14 = 34287669u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34287668u);
                Funcs.FUN_0200E480(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // On an unwind that TryResumeAt refuses, the routine returns with its frame still
                // on the guest stack.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34287668u))
                    return;

                Lbl0:
                // SUB r1, r7, r6
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34287648u, 6, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34287680u, 4, true);
                // Entries are counted from the end: the byte offset is (R7 - index - 1) * 44. With
                // 5 at offset 100 and index 1, R2 = 3 and R1 = 132, the fourth entry; index 0
                // picks the last entry.
                ctx.R1 = ctx.R7 - ctx.R6;

                // SUB r2, r1, #1
                ctx.R2 = ctx.R1 - 1u;

                // MOV r1, #44
                ctx.R1 = 44u;

                // MUL r1, r2, r1
                uint r36 = ctx.R2 * ctx.R1;
                ctx.R1 = r36;

                // LDR r0, [r5, #96]
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 96u);

                // LDR r2, [pc, #96]
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34287776u);
                // R2 gets a fixed constant to compare with the entry's type word. Both typed paths
                // later derive a second constant from it by subtracting 240.
                ctx.R2 = 134217984u;

                // ADD r1, r0, r1
                ctx.R1 = ctx.R0 + ctx.R1;

                // LDR r3, [r1, #8]
                ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 8u);

                // CMP r3, r2
                uint r312 = ctx.R3 - ctx.R2;
                // R1 is now the entry address (word at object offset 96 plus the scaled offset),
                // and R3 holds the entry's word at offset 8. That word selects Lbl1 for this
                // constant, Lbl5 for 134218240, and Lbl8 for anything else.
                ctx.Z = r312 == 0u;

                // BEQ #0x20b3050
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34287696u, true);
                    goto Lbl1;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34287680u, 3, true);

                // LDR r0, [pc, #88]
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34287780u);
                ctx.R0 = 134218240u;

                // CMP r3, r0
                uint r313 = ctx.R3;
                uint r314 = ctx.R0;
                uint r317 = r313 - r314;
                ctx.Z = r317 == 0u;
                ctx.C = r313 >= r314;
                ctx.V = (((r313 ^ r314) & (r313 ^ r317)) & 0x80000000u) != 0;

                // BEQ #0x20b3078
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34287736u, true);
                    goto Lbl5;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34287680u, 1, true);

                // B #0x20b3096
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34287766u, true);
                // An entry matching neither constant returns 0 without any buffer writes in this
                // routine.
                goto Lbl8;

                Lbl1:
                // LDR r0, [r1, #12]
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34287680u, 6, true);
                // R0 follows a pointer chain: the entry's word 12, then that object's word 40. The
                // SUB makes R2 134217984 - 240 = 134217744.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 12u);

                // SUB r2, r2, #240
                ctx.R2 = ctx.R2 - 240u;

                // LDR r0, [r0, #40]
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 40u);

                // LDR r3, [r0, #20]
                ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 20u);

                // CMP r3, r2
                uint r320 = ctx.R3 - ctx.R2;
                // Buffer word 0 is written only when the word at offset 20 equals 134217744; the
                // stored value is the word at offset 24 plus 28.
                ctx.Z = r320 == 0u;

                // BNE #0x20b3062
                if ((!ctx.Z))
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34287714u, true);
                    goto Lbl2;
                }

                // LDR r2, [r0, #24]
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34287680u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34287712u, 1, true);
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 24u);

                // ADD r2, r2, #28
                ctx.R2 = ctx.R2 + 28u;

                // STR r2, [r4, #0]
                NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R2);

                Lbl2:
                // LDR r3, [r0, #12]
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34287712u, 4, true);
                ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 12u);

                // LDR r2, [pc, #64]
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34287784u);
                // Same test for buffer word 4: offset 12 is compared with 134217744, and offset 16
                // plus 28 is stored. R2 must be reloaded because the store path above replaced it
                // with the value written to word 0.
                ctx.R2 = 134217744u;

                // CMP r3, r2
                uint r321 = ctx.R3;
                uint r322 = ctx.R2;
                uint r323 = r321 - r322;
                ctx.N = (int)r323 < 0;
                ctx.Z = r323 == 0u;
                ctx.C = r321 >= r322;
                ctx.V = (((r321 ^ r322) & (r321 ^ r323)) & 0x80000000u) != 0;

                // BNE #0x20b3070
                if ((!ctx.Z))
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34287728u, true);
                    goto Lbl3;
                }

                // LDR r2, [r0, #16]
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34287712u, 3, true);
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 16u);

                // ADD r2, r2, #28
                uint r324 = ctx.R2;
                uint imm1 = 28u;
                uint r340 = r324 + imm1;
                ctx.N = (int)r340 < 0;
                ctx.Z = r340 == 0u;
                ctx.C = r340 < r324;
                ctx.V = (((r324 ^ r340) & (imm1 ^ r340)) & 0x80000000u) != 0;
                ctx.R2 = r340;

                // STR r2, [r4, #4]
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 4u, ctx.R2);

                Lbl3:
                // LDR r1, [r1, #0]
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34287712u, 3, true);
                // R0 still holds the pointer from the chain (entry word 12, then word 40), and R1
                // becomes the entry's first word. These are the two arguments passed to
                // FUN_020A92FC.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 0u);

                // BL #0x20a92fc
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34247420u, true);
                // 34287735 is the return address 0x020B3076 with bit 0 set.
                ctx.R14 = 34287735u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34287734u);
                Funcs.FUN_020A92FC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34287734u))
                    return;

                // Whatever FUN_020A92FC leaves in R0 is the value Lbl7 stores into buffer word 8.
                Lbl4:
                // B #0x20b3094
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34287712u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34287764u, true);
                goto Lbl7;

                Lbl5:
                // LDR r0, [pc, #48]
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34287712u, 4, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34287744u, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34287788u);
                // Second entry type. Buffer words 4 and 0 get fixed values first, and word 0 may
                // be replaced below. R2 still holds 134217984 from the pool load, so the SUB makes
                // it 134217744.
                ctx.R0 = 34648721u;

                // SUB r2, r2, #240
                ctx.R2 = ctx.R2 - 240u;

                // STR r0, [r4, #4]
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 4u, ctx.R0);

                // LDR r0, [pc, #48]
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34287792u);
                ctx.R0 = 34648685u;

                // STR r0, [r4, #0]
                NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);

                // LDR r1, [r1, #12]
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 12u);

                // LDR r0, [r1, #64]
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 64u);

                // CMP r0, r2
                uint r325 = ctx.R0;
                uint r326 = ctx.R2;
                uint r327 = r325 - r326;
                // Here the chain is the entry's word 12 and then its word 64. Only when that
                // equals 134217744 is buffer word 0 overwritten with the word at offset 68 plus
                // 28.
                ctx.Z = r327 == 0u;
                ctx.C = r325 >= r326;
                ctx.V = (((r325 ^ r326) & (r325 ^ r327)) & 0x80000000u) != 0;

                // BNE #0x20b3090
                if ((!ctx.Z))
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34287760u, true);
                    goto Lbl6;
                }

                // LDR r0, [r1, #68]
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34287744u, 3, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 68u);

                // ADD r0, r0, #28
                uint r328 = ctx.R0;
                uint r329 = 28u;
                uint r330 = r328 + r329;
                ctx.C = r330 < r328;
                ctx.V = (((r328 ^ r330) & (r329 ^ r330)) & 0x80000000u) != 0;
                ctx.R0 = r330;

                // STR r0, [r4, #0]
                NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);

                Lbl6:
                // MOV r0, #0
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34287744u, 2, true);
                // This path always stores 0xFFFFFFFF (NOT of 0) into buffer word 8, whereas the
                // first entry type stores the call's result there.
                ctx.R0 = 0u;

                // MVN r0, r0
                ctx.R0 = ~ctx.R0;

                Lbl7:
                // STR r0, [r4, #8]
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34287744u, 1, true);
                // Both typed paths meet here, and the routine still returns 0 afterwards.
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 8u, ctx.R0);

                Lbl8:
                // MOV r0, #0
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34287744u, 2, true);
                // Every path that passes the index check returns 0, including an entry whose type
                // word matches neither constant.
                uint r331 = 0u;
                ctx.N = (int)r331 < 0;
                ctx.Z = r331 == 0u;
                ctx.R0 = r331;

                // POP {r3-r7, r15}
                uint r332 = ctx.R13;
                uint r333 = r332;
                // Restores R3-R7 and pops the saved return address into a local for the target
                // check.
                ctx.R3 = NTRModern.ARM9.Memory.Read32(r333 + 0u);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(r333 + 4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(r333 + 8u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(r333 + 12u);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(r333 + 16u);
                uint r334 = NTRModern.ARM9.Memory.Read32(r333 + 20u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r333, 6, false);
                ctx.R13 = r332 + 24u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r334, (r334 & 1u) != 0u);
                if ((r334 & ~1u) != ret)
                {
                    // A popped address that matches a label start continues inside this routine.
                    // For example, 34287770 (0x020B309A) goes to Lbl9 and returns 0xFFFFFFFF.
                    switch (r334 & ~1u)
                    {
                        case 34287696: goto Lbl1;
                        case 34287714: goto Lbl2;
                        case 34287728: goto Lbl3;
                        case 34287736: goto Lbl5;
                        case 34287760: goto Lbl6;
                        case 34287764: goto Lbl7;
                        case 34287766: goto Lbl8;
                        case 34287770: goto Lbl9;
                    }
                    // Covers 34287646 through 34287795. An in-range address with no case above
                    // raises JumpError; anything outside the range goes through IndirectJump and
                    // then TailJump with the saved R14 and the caller's return address.
                    if ((r334 & ~1u) - 34287646u < 150u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B301C", 34287768u, r334);
                    uint r335 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, r334);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, r335, ret);
                }
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((r334 & 1u) << 5), 255);
                // Required so that the success exit does not run on into Lbl9's code.
                return;

                // Reached only by the BLE, a resume, or a redirected pop. It sets R0 to 0xFFFFFFFF
                // with N set and Z clear, then pops the same six-register frame.
                Lbl9:
                // MOV r0, #0
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34287744u, 3, true);
                ctx.R0 = 0u;

                // MVN r0, r0
                uint r336 = ~ctx.R0;
                ctx.N = (int)r336 < 0;
                ctx.Z = r336 == 0u;
                ctx.R0 = r336;

                // POP {r3-r7, r15}
                uint r337 = ctx.R13;
                uint r338 = r337;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(r338 + 0u);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(r338 + 4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(r338 + 8u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(r338 + 12u);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(r338 + 16u);
                uint r339 = NTRModern.ARM9.Memory.Read32(r338 + 20u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r338, 6, false);
                ctx.R13 = r337 + 24u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r339, (r339 & 1u) != 0u);
                if ((r339 & ~1u) != ret)
                {
                    switch (r339 & ~1u)
                    {
                        case 34287696: goto Lbl1;
                        case 34287714: goto Lbl2;
                        case 34287728: goto Lbl3;
                        case 34287736: goto Lbl5;
                        case 34287760: goto Lbl6;
                        case 34287764: goto Lbl7;
                        case 34287766: goto Lbl8;
                        case 34287770: goto Lbl9;
                    }
                    // Same exit handling as the success path, except that this exit passes its own
                    // address, 34287774, to JumpError.
                    if ((r339 & ~1u) - 34287646u < 150u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B301C", 34287774u, r339);
                    uint r3310 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, r339);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, r3310, ret);
                }
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((r339 & 1u) << 5), 255);
            }
        }
    }
}
