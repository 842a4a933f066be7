using System;
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Sets up the object at R0 from the record at R2, calls the helpers in a fixed order,
            /// and returns R0. Every call site is also a resume point.
            /// </summary>
            public static void FUN_020BEA2C(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(34335276U);
            // Bit 0 of R14 marks a Thumb return and is masked off here so the value can be
            // compared with the popped target at the end.
            uint ret = ctx.R14 & ~1U;

                // Resume keys are the decimal forms of the label addresses: 34335298 is
                // 0x020BEA42, the instruction after the first call. Jumping to a label skips the
                // PUSH and SUB, so the frame at R13 and R4–R7 must already hold what they held at
                // that point.
                if(LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if(LibRecomp.ARM9.Recomp.TakePendingResume(34335298U)) goto L_20BEA42;
                    if(LibRecomp.ARM9.Recomp.TakePendingResume(34335316U)) goto L_20BEA54;
                    if(LibRecomp.ARM9.Recomp.TakePendingResume(34335338U)) goto L_20BEA6A;
                    if(LibRecomp.ARM9.Recomp.TakePendingResume(34335356U)) goto L_20BEA7C;
                    if(LibRecomp.ARM9.Recomp.TakePendingResume(34335380U)) goto L_20BEA94;
                    if(LibRecomp.ARM9.Recomp.TakePendingResume(34335382U)) goto L_20BEA96;
                    if(LibRecomp.ARM9.Recomp.TakePendingResume(34335400U)) goto L_20BEAA8;
                    if(LibRecomp.ARM9.Recomp.TakePendingResume(34335424U)) goto L_20BEAC0;
                    if(LibRecomp.ARM9.Recomp.TakePendingResume(34335426U)) goto L_20BEAC2;
                    if(LibRecomp.ARM9.Recomp.TakePendingResume(34335444U)) goto L_20BEAD4;
                    if(LibRecomp.ARM9.Recomp.TakePendingResume(34335462U)) goto L_20BEAE6;
                    if(LibRecomp.ARM9.Recomp.TakePendingResume(34335548U)) goto L_20BEB3C;
                    if(LibRecomp.ARM9.Recomp.TakePendingResume(34335558U)) goto L_20BEB46;
                    if(LibRecomp.ARM9.Recomp.TakePendingResume(34335610U)) goto L_20BEB7A;
                    if(LibRecomp.ARM9.Recomp.TakePendingResume(34335618U)) goto L_20BEB82;
                    if(LibRecomp.ARM9.Recomp.TakePendingResume(34335682U)) goto L_20BEBC2;
                    if(LibRecomp.ARM9.Recomp.TakePendingResume(34335684U)) goto L_20BEBC4;
                    if(LibRecomp.ARM9.Recomp.TakePendingResume(34335686U)) goto L_20BEBC6;
                }

                // 0x020BEA2C PUSH {r3, r4, r5, r6, r7, r14}
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335264U, 10, true);
                // Fetch cost is charged per 32-byte window in 2-byte Thumb instructions. The block
                // from 0x020BEA2C to 0x020BEA42 is 11 instructions: 10 in the window at 0x020BEA20
                // and 1 in the window at 0x020BEA40.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335296U, 1, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34335276U);
                // Pending events are checked only once, at entry, after the first block's fetch
                // cost has been added.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34335276U);
                {uint __ldaddr = ctx.R13; ctx.R13 = __ldaddr - 24;  NTRModern.ARM9.Memory.Write32(ctx.R13 + 0, ctx.R3); NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R4); NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R5); NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, (uint)(ctx.R6)); NTRModern.ARM9.Memory.Write32(ctx.R13 + 16, (uint)(ctx.R7)); NTRModern.ARM9.Memory.Write32(ctx.R13 + 20, ctx.R14);  NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__ldaddr - 24, 6, true);}

                // 0x020BEA2E SUB r13, #0x88
                ctx.R13 = ctx.R13 - 0x88;

                // 0x020BEA30 MOV r5, r0
                ctx.R5 = ctx.R0;

                // 0x020BEA32 STR r1, [r13, #0x4]
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x4, ctx.R1);

                // 0x020BEA34 MOV r1, r5
                ctx.R1 = ctx.R5;

                // 0x020BEA36 ADD r1, #0x4c
                ctx.R1 = ctx.R1 + 0x4c;

                // 0x020BEA38 MOV r4, r2
                ctx.R4 = ctx.R2;

                // 0x020BEA3A MOV r6, r3
                {
// The register copy is done as an add of 0 that sets flags: N and Z follow the value, while C and
// V always end clear.
uint addLhs53 = ctx.R3;
uint addRhs53 = 0x0u;
uint addRes53 = addLhs53 + addRhs53;
ctx.N = (int)(addRes53) < 0;
ctx.Z = addRes53 == 0u;
ctx.C = addRes53 < addLhs53;
ctx.V = (int)(((addLhs53 ^ addRes53) & (addRhs53 ^ addRes53))) < 0;
ctx.R6 = addRes53;
}

                // 0x020BEA3C LDR r7, [r13, #0xa0]
                ctx.R7 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0xa0);

                // 0x020BEA3E BL FUN_020BE9D0
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34335184U, true);
                
                // The odd return address keeps bit 0 set to mark a return into Thumb code.
                ctx.R14 = 0x020BEA43U;
                LibRecomp.ARM9.Recomp.PushActiveCall(34335298U);
                Funcs.FUN_020BE9D0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // When a call is unwinding and this routine is not the resume point, control
                // returns at once. The rest of this routine is left for a later resume through the
                // labels above.
                if(LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34335298U)) return;
            L_20BEA42:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335296U, 9, true);
                // 34335696 is 0x020BEBD0, the literal-pool word that the following LDR r0,= reads,
                // so its read is charged separately.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34335696U);

                // 0x020BEA42 LDR r0, =0x0210CB04
                ctx.R0 = 0x0210CB04U;

                // 0x020BEA44 LDRH r1, [r4, #0x2]
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 0x2);

                // 0x020BEA46 STR r0, [r5, #0x0]
                NTRModern.ARM9.Memory.Write32(ctx.R5 + 0x0, ctx.R0);

                // 0x020BEA48 LDRH r2, [r4, #0x0]
                ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 0x0);

                // 0x020BEA4A STR r7, [r13, #0x0]
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x0, ctx.R7);

                // 0x020BEA4C MOV r0, r5
                ctx.R0 = ctx.R5;

                // 0x020BEA4E MOV r3, r6
                {
// FUN_020BEA10 gets R5, the halfwords at R4+2 and R4+0, and the original R3. The word stored at
// [R13+0] just before is its stacked fifth argument, so that store must stay ahead of the call.
uint addLhs54 = ctx.R6;
uint addRhs54 = 0x0u;
uint addRes54 = addLhs54 + addRhs54;
ctx.N = (int)(addRes54) < 0;
ctx.Z = addRes54 == 0u;
ctx.C = addRes54 < addLhs54;
ctx.V = (int)(((addLhs54 ^ addRes54) & (addRhs54 ^ addRes54))) < 0;
ctx.R3 = addRes54;
}

                // 0x020BEA50 BL FUN_020BEA10
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34335248U, true);
                
                ctx.R14 = 0x020BEA55U;
                LibRecomp.ARM9.Recomp.PushActiveCall(34335316U);
                Funcs.FUN_020BEA10(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if(LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34335316U)) return;
            L_20BEA54:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335296U, 4, true);

                // 0x020BEA54 LDRH r0, [r5, #0x1e]
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 0x1e);

                // 0x020BEA56 LSL r0, r0, #0x1f
                ctx.R0 = ctx.R0 << 0x1f;

                // 0x020BEA58 LSR r0, r0, #0x1f
                {
uint lsrRes = ctx.R0 >> 0x1f;
ctx.Z = lsrRes == 0u;
ctx.R0 = lsrRes;
}

                // 0x020BEA5A BNE #0x7C
                if(!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34335356U, true);
                    goto L_20BEA7C; // B
                }

                // Reached only when bit 0 of the halfword at R5+0x1E is clear. Shifting left 4 and
                // then right 29 takes bits 25–27 of the word at R4+0x10 as a 3-bit field. For
                // example, 0x0A000000 gives field 5.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335296U, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335328U, 4, true);

                // 0x020BEA5C LDR r0, [r4, #0x10]
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x10);

                // 0x020BEA5E MOV r1, #0x1
                ctx.R1 = 0x1;

                // 0x020BEA60 LSL r0, r0, #0x4
                ctx.R0 = ctx.R0 << 0x4;

                // 0x020BEA62 LSR r0, r0, #0x1d
                ctx.R0 = ctx.R0 >> 0x1d;

                // 0x020BEA64 TST r0, r1
                
{
uint tstRes = ctx.R0 & ctx.R1;
ctx.Z = tstRes == 0u;
}

                // 0x020BEA66 BNE #0x6A
                if(!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34335338U, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335328U, 1, true);

                    // 0x020BEA68 MOV r1, #0x0
                    ctx.R1 = 0x0;
                }
            // Bit 0 of the halfword at R5+0x1E is cleared and then set to R1, which is 1 or 0. The
            // LSL/LSR by 16 leave a 0/1 value unchanged.
            L_20BEA6A:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335328U, 9, true);

                // 0x020BEA6A LDRH r0, [r5, #0x1e]
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 0x1e);

                // 0x020BEA6C MOV r2, #0x1
                ctx.R2 = 0x1;

                // 0x020BEA6E LSL r1, r1, #0x10
                ctx.R1 = ctx.R1 << 0x10;

                // 0x020BEA70 BIC r0, r2
                ctx.R0 = ctx.R0 & ~ctx.R2;

                // 0x020BEA72 LSR r2, r1, #0x10
                ctx.R2 = ctx.R1 >> 0x10;

                // 0x020BEA74 MOV r1, #0x1
                ctx.R1 = 0x1;

                // 0x020BEA76 AND r1, r2
                ctx.R1 = ctx.R1 & ctx.R2;

                // 0x020BEA78 ORR r0, r1
                ctx.R0 = ctx.R0 | ctx.R1;

                // 0x020BEA7A STRH r0, [r5, #0x1e]
                NTRModern.ARM9.Memory.Write16(ctx.R5 + 0x1e, (ushort)(ctx.R0));
            L_20BEA7C:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335328U, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335360U, 2, true);

                // 0x020BEA7C LDRH r0, [r5, #0x1e]
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 0x1e);

                // 0x020BEA7E LSL r0, r0, #0x1d
                ctx.R0 = ctx.R0 << 0x1d;

                // 0x020BEA80 LSR r0, r0, #0x1f
                {
uint lsrRes = ctx.R0 >> 0x1f;
ctx.Z = lsrRes == 0u;
ctx.R0 = lsrRes;
}

                // 0x020BEA82 BNE #0xA8
                if(!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34335400U, true);
                    goto L_20BEAA8; // B
                }

                // Reached only when bit 2 of the halfword at R5+0x1E is clear. It becomes bit 1 of
                // the same 3-bit field, so field 5 leaves it 0.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335360U, 6, true);

                // 0x020BEA84 LDR r0, [r4, #0x10]
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x10);

                // 0x020BEA86 LSL r0, r0, #0x4
                ctx.R0 = ctx.R0 << 0x4;

                // 0x020BEA88 LSR r1, r0, #0x1d
                ctx.R1 = ctx.R0 >> 0x1d;

                // 0x020BEA8A MOV r0, #0x2
                ctx.R0 = 0x2;

                // 0x020BEA8C TST r0, r1
                
{
uint tstRes = ctx.R0 & ctx.R1;
ctx.Z = tstRes == 0u;
}

                // 0x020BEA8E BEQ #0x94
                if(ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34335380U, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335360U, 2, true);

                    // 0x020BEA90 MOV r2, #0x1
                    ctx.R2 = 0x1;

                    // 0x020BEA92 B #0x96
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34335382U, true);
                    
                    goto L_20BEA96; // B
                }
            L_20BEA94:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335360U, 1, true);

                // 0x020BEA94 MOV r2, #0x0
                ctx.R2 = 0x0;
            L_20BEA96:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335360U, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335392U, 4, true);

                // 0x020BEA96 LDRH r0, [r5, #0x1e]
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 0x1e);

                // 0x020BEA98 MOV r1, #0x4
                ctx.R1 = 0x4;

                // 0x020BEA9A BIC r0, r1
                ctx.R0 = ctx.R0 & ~ctx.R1;

                // 0x020BEA9C LSL r1, r2, #0x10
                ctx.R1 = ctx.R2 << 0x10;

                // 0x020BEA9E LSR r1, r1, #0x10
                ctx.R1 = ctx.R1 >> 0x10;

                // 0x020BEAA0 LSL r1, r1, #0x1f
                ctx.R1 = ctx.R1 << 0x1f;

                // 0x020BEAA2 LSR r1, r1, #0x1d
                ctx.R1 = ctx.R1 >> 0x1d;

                // 0x020BEAA4 ORR r0, r1
                ctx.R0 = ctx.R0 | ctx.R1;

                // 0x020BEAA6 STRH r0, [r5, #0x1e]
                NTRModern.ARM9.Memory.Write16(ctx.R5 + 0x1e, (ushort)(ctx.R0));
            L_20BEAA8:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335392U, 4, true);

                // 0x020BEAA8 LDRH r0, [r5, #0x1e]
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 0x1e);

                // 0x020BEAAA LSL r0, r0, #0x1e
                ctx.R0 = ctx.R0 << 0x1e;

                // 0x020BEAAC LSR r0, r0, #0x1f
                {
uint lsrRes = ctx.R0 >> 0x1f;
ctx.Z = lsrRes == 0u;
ctx.R0 = lsrRes;
}

                // 0x020BEAAE BNE #0xD4
                if(!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34335444U, true);
                    goto L_20BEAD4; // B
                }

                // Reached only when bit 1 of the halfword at R5+0x1E is clear. It becomes bit 2 of
                // the field, so field 5 sets it to 1. Bits already set at entry are never cleared
                // by these three steps.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335392U, 6, true);

                // 0x020BEAB0 LDR r0, [r4, #0x10]
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x10);

                // 0x020BEAB2 LSL r0, r0, #0x4
                ctx.R0 = ctx.R0 << 0x4;

                // 0x020BEAB4 LSR r1, r0, #0x1d
                ctx.R1 = ctx.R0 >> 0x1d;

                // 0x020BEAB6 MOV r0, #0x4
                ctx.R0 = 0x4;

                // 0x020BEAB8 TST r0, r1
                
{
uint tstRes = ctx.R0 & ctx.R1;
ctx.Z = tstRes == 0u;
}

                // 0x020BEABA BEQ #0xC0
                if(ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34335424U, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335392U, 2, true);

                    // 0x020BEABC MOV r2, #0x1
                    ctx.R2 = 0x1;

                    // 0x020BEABE B #0xC2
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34335426U, true);
                    
                    goto L_20BEAC2; // B
                }
            L_20BEAC0:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335424U, 1, true);

                // 0x020BEAC0 MOV r2, #0x0
                ctx.R2 = 0x0;
            L_20BEAC2:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335424U, 9, true);

                // 0x020BEAC2 LDRH r0, [r5, #0x1e]
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 0x1e);

                // 0x020BEAC4 MOV r1, #0x2
                ctx.R1 = 0x2;

                // 0x020BEAC6 BIC r0, r1
                ctx.R0 = ctx.R0 & ~ctx.R1;

                // 0x020BEAC8 LSL r1, r2, #0x10
                ctx.R1 = ctx.R2 << 0x10;

                // 0x020BEACA LSR r1, r1, #0x10
                ctx.R1 = ctx.R1 >> 0x10;

                // 0x020BEACC LSL r1, r1, #0x1f
                ctx.R1 = ctx.R1 << 0x1f;

                // 0x020BEACE LSR r1, r1, #0x1e
                ctx.R1 = ctx.R1 >> 0x1e;

                // 0x020BEAD0 ORR r0, r1
                ctx.R0 = ctx.R0 | ctx.R1;

                // 0x020BEAD2 STRH r0, [r5, #0x1e]
                NTRModern.ARM9.Memory.Write16(ctx.R5 + 0x1e, (ushort)(ctx.R0));
            L_20BEAD4:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335424U, 6, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335456U, 3, true);

                // 0x020BEAD4 MOV r0, r5
                ctx.R0 = ctx.R5;

                // 0x020BEAD6 MOV r2, r4
                ctx.R2 = ctx.R4;

                // 0x020BEAD8 MOV r3, r4
                ctx.R3 = ctx.R4;

                // 0x020BEADA ADD r0, #0x4c
                ctx.R0 = ctx.R0 + 0x4c;

                // 0x020BEADC ADD r1, r4, #0x4
                ctx.R1 = ctx.R4 + 0x4;

                // 0x020BEADE ADD r2, #0x8
                ctx.R2 = ctx.R2 + 0x8;

                // 0x020BEAE0 ADD r3, #0xc
                {
uint addLhs55 = ctx.R3;
uint addRhs55 = 0xcu;
uint addRes55 = addLhs55 + addRhs55;
ctx.N = (int)(addRes55) < 0;
ctx.Z = addRes55 == 0u;
ctx.C = addRes55 < addLhs55;
ctx.V = (int)(((addLhs55 ^ addRes55) & (addRhs55 ^ addRes55))) < 0;
ctx.R3 = addRes55;
}

                // 0x020BEAE2 BLX FUN_020290D4
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020290D4U, false);
                // Arguments are R5+0x4C and R4+4, R4+8, R4+0xC. This is also a BLX into ARM code,
                // with the odd return address bringing it back to Thumb.
                ctx.R14 = 0x020BEAE7U;
                LibRecomp.ARM9.Recomp.PushActiveCall(34335462U);
                Funcs.FUN_020290D4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if(LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34335462U)) return;
            L_20BEAE6:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335456U, 13, true);
                // The frame is 24 bytes of saved registers plus 0x88, so [R13+0xA0] and [R13+0xA4]
                // are the caller's first and second stacked arguments. Next, R5 is linked both
                // ways with the second stacked argument, bits 0–2 of the halfword at R5+0x48 are
                // cleared, and the fields at +0x6C and +0x64 are zeroed.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335488U, 16, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335520U, 7, true);

                // 0x020BEAE6 LDR r0, [r13, #0xa4]
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0xa4);

                // 0x020BEAE8 STR r0, [r5, #0x44]
                NTRModern.ARM9.Memory.Write32(ctx.R5 + 0x44, ctx.R0);

                // 0x020BEAEA STR r5, [r0, #0x0]
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 0x0, ctx.R5);

                // 0x020BEAEC MOV r0, r5
                ctx.R0 = ctx.R5;

                // 0x020BEAEE ADD r0, #0x48
                ctx.R0 = ctx.R0 + 0x48;

                // 0x020BEAF0 LDRH r1, [r0, #0x0]
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 0x0);

                // 0x020BEAF2 MOV r0, #0x1
                ctx.R0 = 0x1;

                // 0x020BEAF4 BIC r1, r0
                ctx.R1 = ctx.R1 & ~ctx.R0;

                // 0x020BEAF6 MOV r0, r5
                ctx.R0 = ctx.R5;

                // 0x020BEAF8 ADD r0, #0x48
                ctx.R0 = ctx.R0 + 0x48;

                // 0x020BEAFA STRH r1, [r0, #0x0]
                NTRModern.ARM9.Memory.Write16(ctx.R0 + 0x0, (ushort)(ctx.R1));

                // 0x020BEAFC MOV r0, r5
                ctx.R0 = ctx.R5;

                // 0x020BEAFE ADD r0, #0x48
                ctx.R0 = ctx.R0 + 0x48;

                // 0x020BEB00 LDRH r1, [r0, #0x0]
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 0x0);

                // 0x020BEB02 MOV r0, #0x2
                ctx.R0 = 0x2;

                // 0x020BEB04 BIC r1, r0
                ctx.R1 = ctx.R1 & ~ctx.R0;

                // 0x020BEB06 MOV r0, r5
                ctx.R0 = ctx.R5;

                // 0x020BEB08 ADD r0, #0x48
                ctx.R0 = ctx.R0 + 0x48;

                // 0x020BEB0A STRH r1, [r0, #0x0]
                NTRModern.ARM9.Memory.Write16(ctx.R0 + 0x0, (ushort)(ctx.R1));

                // 0x020BEB0C MOV r0, r5
                ctx.R0 = ctx.R5;

                // 0x020BEB0E ADD r0, #0x48
                ctx.R0 = ctx.R0 + 0x48;

                // 0x020BEB10 LDRH r1, [r0, #0x0]
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 0x0);

                // 0x020BEB12 MOV r0, #0x4
                ctx.R0 = 0x4;

                // 0x020BEB14 BIC r1, r0
                ctx.R1 = ctx.R1 & ~ctx.R0;

                // 0x020BEB16 MOV r0, r5
                ctx.R0 = ctx.R5;

                // 0x020BEB18 ADD r0, #0x48
                ctx.R0 = ctx.R0 + 0x48;

                // 0x020BEB1A STRH r1, [r0, #0x0]
                NTRModern.ARM9.Memory.Write16(ctx.R0 + 0x0, (ushort)(ctx.R1));

                // 0x020BEB1C MOV r1, r5
                ctx.R1 = ctx.R5;

                // 0x020BEB1E MOV r0, #0x0
                ctx.R0 = 0x0;

                // 0x020BEB20 ADD r1, #0x6c
                ctx.R1 = ctx.R1 + 0x6c;

                // 0x020BEB22 STRH r0, [r1, #0x0]
                NTRModern.ARM9.Memory.Write16(ctx.R1 + 0x0, (ushort)(ctx.R0));

                // 0x020BEB24 STR r0, [r5, #0x64]
                NTRModern.ARM9.Memory.Write32(ctx.R5 + 0x64, ctx.R0);

                // 0x020BEB26 LDRH r0, [r5, #0x1e]
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 0x1e);

                // 0x020BEB28 LSL r0, r0, #0x1a
                ctx.R0 = ctx.R0 << 0x1a;

                // 0x020BEB2A LSR r0, r0, #0x1f
                {
// Tests bit 5 of the halfword at R5+0x1E. When it is clear, the whole local-block setup and the
// call below are skipped, and [R5+0x68] gets 0.
uint lsrRes = ctx.R0 >> 0x1f;
ctx.Z = lsrRes == 0u;
ctx.R0 = lsrRes;
}

                // 0x020BEB2C BEQ #0xC4
                if(ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34335684U, true);
                    goto L_20BEBC4; // B
                }

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335520U, 7, true);

                // 0x020BEB2E ADD r6, r13, #0x8
                ctx.R6 = ctx.R13 + 0x8;

                // 0x020BEB30 ADD r6, #0x14
                {
// R6 is R13+0x1C, just past the 0x14 bytes that start at R13+8. The two ranges passed to
// FUN_01FF98E8 are therefore adjacent, covering R13+8 to R13+0x3C.
uint addLhs57 = ctx.R6;
uint addRhs57 = 0x14u;
uint addRes57 = addLhs57 + addRhs57;
ctx.C = addRes57 < addLhs57;
ctx.V = (int)(((addLhs57 ^ addRes57) & (addRhs57 ^ addRes57))) < 0;
ctx.R6 = addRes57;
}

                // 0x020BEB32 ADD r0, r13, #0x8
                ctx.R0 = ctx.R13 + 0x8;

                // 0x020BEB34 MOV r1, #0x0
                ctx.R1 = 0x0;

                // 0x020BEB36 MOV r2, #0x14
                ctx.R2 = 0x14;
                {
uint __val = (uint)(0x14);
ctx.N = (int)(__val) < 0;
ctx.Z = __val == 0u;
// Loading an immediate this way also sets N and Z, here from 0x14.
ctx.R2 = __val;
}


                NTRModern.ARM9.Scheduler.Cycles += 2L;

                // 0x020BEB38 BL FUN_01FF98E8
                ctx.R14 = 0x020BEB3DU;
                LibRecomp.ARM9.Recomp.PushActiveCall(34335548U);
                Funcs.FUN_01FF98E8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if(LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34335548U)) return;
            L_20BEB3C:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335520U, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335552U, 3, true);

                // 0x020BEB3C MOV r0, r6
                {
// R6 is read back after the call, so it must still hold R13+0x1C. R4–R7 are callee-saved under the
// ARM calling convention.
uint addLhs59 = ctx.R6;
uint addRhs59 = 0x0u;
uint addRes59 = addLhs59 + addRhs59;
ctx.C = addRes59 < addLhs59;
ctx.V = (int)(((addLhs59 ^ addRes59) & (addRhs59 ^ addRes59))) < 0;
ctx.R0 = addRes59;
}

                // 0x020BEB3E MOV r1, #0x0
                ctx.R1 = 0x0;

                // 0x020BEB40 MOV r2, #0x20
                ctx.R2 = 0x20;
                {
uint __val = (uint)(0x20);
ctx.N = (int)(__val) < 0;
ctx.Z = __val == 0u;
ctx.R2 = __val;
}


                NTRModern.ARM9.Scheduler.Cycles += 2L;

                // 0x020BEB42 BL FUN_01FF98E8
                ctx.R14 = 0x020BEB47U;
                LibRecomp.ARM9.Recomp.PushActiveCall(34335558U);
                Funcs.FUN_01FF98E8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if(LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34335558U)) return;
            L_20BEB46:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335552U, 13, true);
                // The local block gets 0x1040 (0x41<<6) at +2 and the halfword at R4+0 at +0. The
                // word at R13+0x18 keeps its other bits, takes 6 in bits 28–30 (0x60000000), and
                // sets bit 20 (0x20<<15).
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335584U, 11, true);

                // 0x020BEB46 MOV r1, #0x41
                ctx.R1 = 0x41;

                // 0x020BEB48 LSL r1, r1, #0x6
                ctx.R1 = ctx.R1 << 0x6;

                // 0x020BEB4A ADD r0, r13, #0x8
                ctx.R0 = ctx.R13 + 0x8;

                // 0x020BEB4C STRH r1, [r0, #0x2]
                NTRModern.ARM9.Memory.Write16(ctx.R0 + 0x2, (ushort)(ctx.R1));

                // 0x020BEB4E LDRH r1, [r4, #0x0]
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 0x0);

                // 0x020BEB50 STRH r1, [r0, #0x0]
                NTRModern.ARM9.Memory.Write16(ctx.R0 + 0x0, (ushort)(ctx.R1));

                // 0x020BEB52 ADD r1, r13, #0x8
                ctx.R1 = ctx.R13 + 0x8;

                // 0x020BEB54 LDR r2, [r1, #0x10]
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 0x10);

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34335700U);

                // 0x020BEB56 LDR r1, =0x8FFFFFFF
                ctx.R1 = 0x8FFFFFFFU;

                // 0x020BEB58 ADD r0, #0x10
                ctx.R0 = ctx.R0 + 0x10;

                // 0x020BEB5A AND r2, r1
                ctx.R2 = ctx.R2 & ctx.R1;

                // 0x020BEB5C MOV r1, #0x6
                ctx.R1 = 0x6;

                // 0x020BEB5E LSL r1, r1, #0x1c
                ctx.R1 = ctx.R1 << 0x1c;

                // 0x020BEB60 ORR r1, r2
                ctx.R1 = ctx.R1 | ctx.R2;

                // 0x020BEB62 MOV r2, #0x20
                ctx.R2 = 0x20;

                // 0x020BEB64 LSL r2, r2, #0xf
                ctx.R2 = ctx.R2 << 0xf;

                // 0x020BEB66 ORR r1, r2
                ctx.R1 = ctx.R1 | ctx.R2;

                // 0x020BEB68 ADD r2, r13, #0x8
                ctx.R2 = ctx.R13 + 0x8;

                // 0x020BEB6A STR r1, [r2, #0x10]
                NTRModern.ARM9.Memory.Write32(ctx.R2 + 0x10, ctx.R1);

                // 0x020BEB6C LDRH r2, [r5, #0x1e]
                ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 0x1e);

                // 0x020BEB6E LSL r2, r2, #0x1d
                ctx.R2 = ctx.R2 << 0x1d;

                // 0x020BEB70 LSR r2, r2, #0x1f
                {
// Z from this shift must survive until the BEQ. The literal LDR in between sets no flags, so it
// can sit there.
uint lsrRes = ctx.R2 >> 0x1f;
ctx.Z = lsrRes == 0u;
ctx.R2 = lsrRes;
}

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34335704U);

                // 0x020BEB72 LDR r2, =0xFF9FFFFF
                ctx.R2 = 0xFF9FFFFFU;

                // 0x020BEB74 BEQ #0x7A
                if(ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34335610U, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335584U, 2, true);

                    // 0x020BEB76 AND r1, r2
                    ctx.R1 = ctx.R1 & ctx.R2;

                    // 0x020BEB78 B #0x82
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34335618U, true);
                    
                    goto L_20BEB82; // B
                }
            // Bits 21–22 of the word are cleared, then set to 2 only when bit 2 of the halfword at
            // R5+0x1E is clear. For a word that was 0 beforehand, the result is 0x60500000 when
            // that bit is clear and 0x60100000 when it is set.
            L_20BEB7A:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335584U, 3, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335616U, 1, true);

                // 0x020BEB7A AND r1, r2
                ctx.R1 = ctx.R1 & ctx.R2;

                // 0x020BEB7C MOV r2, #0x20
                ctx.R2 = 0x20;

                // 0x020BEB7E LSL r2, r2, #0x11
                ctx.R2 = ctx.R2 << 0x11;

                // 0x020BEB80 ORR r1, r2
                ctx.R1 = ctx.R1 | ctx.R2;
            L_20BEB82:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335616U, 15, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335648U, 16, true);
                // Built from three words at R7, the first stacked argument. With [R7]=0x1000,
                // [R7+4]=0x300 and [R7+8]=0x2000 the results are: R6+0xC = 0x1800 (plus 0x800),
                // R6+0x10 = 0x600 (doubled), R6+0x14 = 0x2800, R6+4 = 0xFFFFFA00 (negated), R6+0
                // and R6+8 = 0, and R5+0x60 = 0x600. Doubling drops bit 31.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335680U, 1, true);

                // 0x020BEB82 STR r1, [r0, #0x0]
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 0x0, ctx.R1);

                // 0x020BEB84 MOV r1, #0x2
                ctx.R1 = 0x2;

                // 0x020BEB86 LDR r0, [r7, #0x0]
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R7 + 0x0);

                // 0x020BEB88 LSL r1, r1, #0xa
                ctx.R1 = ctx.R1 << 0xa;

                // 0x020BEB8A ADD r0, r0, r1
                ctx.R0 = ctx.R0 + ctx.R1;

                // 0x020BEB8C STR r0, [r6, #0xc]
                NTRModern.ARM9.Memory.Write32(ctx.R6 + 0xc, ctx.R0);

                // 0x020BEB8E LDR r0, [r7, #0x4]
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R7 + 0x4);

                // 0x020BEB90 LSL r0, r0, #0x1
                ctx.R0 = ctx.R0 << 0x1;

                // 0x020BEB92 STR r0, [r6, #0x10]
                NTRModern.ARM9.Memory.Write32(ctx.R6 + 0x10, ctx.R0);

                // 0x020BEB94 LDR r2, [r7, #0x8]
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R7 + 0x8);

                // 0x020BEB96 ADD r1, r2, r1
                ctx.R1 = ctx.R2 + ctx.R1;

                // 0x020BEB98 MOV r2, #0x0
                ctx.R2 = 0x0;

                // 0x020BEB9A STR r1, [r6, #0x14]
                NTRModern.ARM9.Memory.Write32(ctx.R6 + 0x14, ctx.R1);

                // 0x020BEB9C STR r2, [r6, #0x0]
                NTRModern.ARM9.Memory.Write32(ctx.R6 + 0x0, ctx.R2);

                // 0x020BEB9E STR r0, [r5, #0x60]
                NTRModern.ARM9.Memory.Write32(ctx.R5 + 0x60, ctx.R0);

                // 0x020BEBA0 NEG r1, r0
                ctx.R1 = 0u - ctx.R0;

                // 0x020BEBA2 STR r2, [r6, #0x8]
                NTRModern.ARM9.Memory.Write32(ctx.R6 + 0x8, ctx.R2);

                // 0x020BEBA4 STR r1, [r6, #0x4]
                NTRModern.ARM9.Memory.Write32(ctx.R6 + 0x4, ctx.R1);

                // 0x020BEBA6 LDR r2, [r4, #0x4]
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x4);

                // 0x020BEBA8 ADD r1, r13, #0x8
                ctx.R1 = ctx.R13 + 0x8;

                // 0x020BEBAA STR r2, [r1, #0x4]
                NTRModern.ARM9.Memory.Write32(ctx.R1 + 0x4, ctx.R2);

                // 0x020BEBAC LDR r1, [r4, #0x8]
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x8);

                // 0x020BEBAE MOV r2, #0x0
                ctx.R2 = 0x0;

                // 0x020BEBB0 ADD r1, r1, r0
                {
// [R13+0x10] becomes [R4+8] plus the doubled value, wrapping modulo 2^32. [R13+0xC] and [R13+0x14]
// copy [R4+4] and [R4+0xC].
uint addLhs58 = ctx.R1;
uint addRhs58 = ctx.R0;
uint addRes58 = addLhs58 + addRhs58;
ctx.N = (int)(addRes58) < 0;
ctx.Z = addRes58 == 0u;
ctx.C = addRes58 < addLhs58;
ctx.V = (int)(((addLhs58 ^ addRes58) & (addRhs58 ^ addRes58))) < 0;
ctx.R1 = addRes58;
}


                // 0x020BEBB2 ADD r0, r13, #0x8
                ctx.R0 = ctx.R13 + 0x8;

                // 0x020BEBB4 STR r1, [r0, #0x8]
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 0x8, ctx.R1);

                // 0x020BEBB6 LDR r1, [r4, #0xc]
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0xc);

                // 0x020BEBB8 STR r1, [r0, #0xc]
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 0xc, ctx.R1);

                // 0x020BEBBA LDR r0, [r13, #0x4]
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x4);

                // 0x020BEBBC ADD r1, r13, #0x8
                ctx.R1 = ctx.R13 + 0x8;

                // 0x020BEBBE BLX FUN_020320F4
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020320F4U, false);
                // R0 is the original second argument saved at [R13+4] at entry, and R1 points to
                // the local block at R13+8. BLX to an immediate switches to ARM state, hence false
                // for the target's Thumb flag.
                ctx.R14 = 0x020BEBC3U;
                LibRecomp.ARM9.Recomp.PushActiveCall(34335682U);
                Funcs.FUN_020320F4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if(LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34335682U)) return;
            L_20BEBC2:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335680U, 1, true);

                // 0x020BEBC2 B #0xC6
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34335686U, true);
                
                    // This path keeps FUN_020320F4's R0 so that it is what lands in [R5+0x68].
                    goto L_20BEBC6; // B
            L_20BEBC4:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335680U, 1, true);

                // 0x020BEBC4 MOV r0, #0x0
                ctx.R0 = 0x0;
            L_20BEBC6:
                NTRModern.ARM9.Scheduler.Cycles += 1L;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34335680U, 4, true);

                // 0x020BEBC6 STR r0, [r5, #0x68]
                NTRModern.ARM9.Memory.Write32(ctx.R5 + 0x68, ctx.R0);

                // 0x020BEBC8 MOV r0, r5
                {
// The routine returns its first argument. The copy as an add of 0 also leaves C and V clear.
uint addLhs60 = ctx.R5;
uint addRhs60 = 0x0u;
uint addRes60 = addLhs60 + addRhs60;
ctx.N = (int)(addRes60) < 0;
ctx.Z = addRes60 == 0u;
ctx.C = addRes60 < addLhs60;
ctx.V = (int)(((addLhs60 ^ addRes60) & (addRhs60 ^ addRes60))) < 0;
ctx.R0 = addRes60;
}

                // 0x020BEBCA ADD r13, #0x88
                ctx.R13 = ctx.R13 + 0x88;

                // 0x020BEBCC POP {r3, r4, r5, r6, r7, r15}
                uint __target;
                {uint __ldaddr = ctx.R13; ctx.R3 = NTRModern.ARM9.Memory.Read32(__ldaddr + 0); ctx.R4 = NTRModern.ARM9.Memory.Read32(__ldaddr + 4); ctx.R5 = NTRModern.ARM9.Memory.Read32(__ldaddr + 8); ctx.R6 = NTRModern.ARM9.Memory.Read32(__ldaddr + 12); ctx.R7 = NTRModern.ARM9.Memory.Read32(__ldaddr + 16); __target = NTRModern.ARM9.Memory.Read32(__ldaddr + 20);  NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__ldaddr, 6, false);
// The saving for the sequential pop is subtracted before the jump cost, which is charged with the
// target's own Thumb bit.
ctx.R13 = __ldaddr + 24; NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__target, ((__target & 1) != 0));
                uint __dest = __target & ~1U;
                // Both sides have bit 0 cleared, so a Thumb return address such as 0x...1 still
                // matches. Only a popped value equal to the entry-time return address returns
                // directly.
                if(__dest == ret) goto L_return;
                switch(__dest) {
                    case 0x020BEA6AU: goto L_20BEA6A;
                    case 0x020BEA7CU: goto L_20BEA7C;
                    case 0x020BEA94U: goto L_20BEA94;
                    case 0x020BEA96U: goto L_20BEA96;
                    case 0x020BEAA8U: goto L_20BEAA8;
                    case 0x020BEAC0U: goto L_20BEAC0;
                    case 0x020BEAC2U: goto L_20BEAC2;
                    case 0x020BEAD4U: goto L_20BEAD4;
                    case 0x020BEB7AU: goto L_20BEB7A;
                    case 0x020BEB82U: goto L_20BEB82;
                    case 0x020BEBC4U: goto L_20BEBC4;
                    case 0x020BEBC6U: goto L_20BEBC6;
                }
                // Catches targets inside this routine that have no label. 34335278 is 0x020BEA2E
                // and the 430-byte window ends at 0x020BEBDB, which takes in the literal words
                // read at 0x020BEBD0–0x020BEBD8. The subtraction is unsigned, so a target below
                // 0x020BEA2E wraps to a huge value and is not caught here. The entry address
                // 0x020BEA2C itself gives 0xFFFFFFFE and falls through to the indirect jump.
                if(__dest - 34335278U < 430U) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020BEA2C", 34335692U, __target);
                uint __lr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, __target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __lr, ret); }
            // CPSR bit 5, the Thumb flag, is replaced by bit 0 of the return address, and all other
            // bits are kept.
            L_return:
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((__target & 1U) << 5), 255);
            }
        }
	}
}
