/*
 * Walks up to two 20-byte entries of a table at 0x0219CAB4 and calls FUN_02032710 for each one,
 * with a 36-byte stack buffer as output. It stops at the first entry whose buffer has bit 0 of the
 * halfword at offset 30 clear and a non-zero word at offset 32, and keeps that word in R4. From R4
 * and from global bytes and halfwords it then leaves 0 or 1 in R0, in one case after calling
 * FUN_02061764 with −1. Registers live in ctx, the stack lives in emulated memory through
 * NTR9.Memory, and each block adds its cost to NTR9.Scheduler.Cycles so due events can run. Either
 * call may suspend; a later resume re-enters at one of the listed addresses, and the epilogue
 * either returns to the caller, branches back into this body, or tail-jumps.
 */
using System;
using System.Numerics;
using LibRecomp;
using LibRecomp.ARM9;
using NTR9 = NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Reads and writes only the emulated state in ctx and memory. On a plain return R3–R7
            /// are restored from the pushed copies and R13 is back at its entry value, because the
            /// 24-byte push and 40-byte frame are both undone.
            /// </summary>
            public static void FUN_02064A44(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0207F584);
                // This is the caller's return address with the Thumb bit cleared. The epilogue
                // compares the popped address against it to tell a normal return from a jump
                // elsewhere.
                uint target_FUN_02064A44 = ctx.R14 & ~1u;

                // Each listed address is a block start inside this routine. If none of them is the
                // pending one, control falls through to the prologue as on a fresh call.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0207F594)) goto lbl_02064A54; // Suspend point #1
                    if (Recomp.TakePendingResume(0x0207F5AC)) goto lbl_02064A6C; // Suspend point #2
                    if (Recomp.TakePendingResume(0x0207F5BC)) goto lbl_02064A7C; // Suspend point #3
                    if (Recomp.TakePendingResume(0x0207F5BE)) goto lbl_02064A7E; // Suspend point #4
                    if (Recomp.TakePendingResume(0x0207F5C4)) goto lbl_02064A84; // Suspend point #5
                    if (Recomp.TakePendingResume(0x0207F5C6)) goto lbl_02064A86; // Suspend point #6
                    if (Recomp.TakePendingResume(0x0207F5CE)) goto lbl_02064A8E; // Suspend point #7
                    if (Recomp.TakePendingResume(0x0207F5E2)) goto lbl_02064AA2; // Suspend point #8
                    if (Recomp.TakePendingResume(0x0207F5FC)) goto lbl_02064ABC; // Suspend point #9
                    if (Recomp.TakePendingResume(0x0207F5FE)) goto lbl_02064ABE; // Suspend point #10
                    if (Recomp.TakePendingResume(0x0207F600)) goto lbl_02064AC0; // Suspend point #11
                }

                // PUSH {r3,r4,r5,r6,r7,lr}
                NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207F580,8, true);
                Recomp.NoteBlock(ctx, 0x0207F584);
                // Events are serviced only once the cycle count reaches NextEvent, so
                // timing-driven work runs between blocks rather than in the middle of one.
                if (NTR9.Scheduler.Cycles >= NTR9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207F584);
                // This follows ARM PUSH order: the lowest register goes to the lowest address, so
                // R3 is at the new R13 and the return address is at +20. The POP below reads them
                // back in the same layout.
                ctx.R13 = (uint)(ctx.R13 - 24);
                uint l_FUN_02064A44_sblk0 = (uint)(ctx.R13 + 0);
                NTR9.Memory.Write32((uint)(l_FUN_02064A44_sblk0 + 0), ctx.R3);
                NTR9.Memory.Write32((uint)(l_FUN_02064A44_sblk0 + 4), ctx.R4);
                NTR9.Memory.Write32((uint)(l_FUN_02064A44_sblk0 + 8), ctx.R5);
                NTR9.Memory.Write32((uint)(l_FUN_02064A44_sblk0 + 12), ctx.R6);
                NTR9.Memory.Write32((uint)(l_FUN_02064A44_sblk0 + 16), ctx.R7);
                NTR9.Memory.Write32((uint)(l_FUN_02064A44_sblk0 + 20), ctx.R14);
                // Sequential accesses are cheaper than the per-word cost, so the saving for the
                // six stores is taken back off the count.
                NTR9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(l_FUN_02064A44_sblk0,6, true);

                // SUB SP,SP,#0x28
                ctx.R13 = (uint)(ctx.R13 - 40);

                // MOV R6,#0x2
                ctx.R6 = 2;

                // MOV R4,#0x0
                ctx.R4 = 0;

                // MOV R5,#0x0
                ctx.R5 = 0;

                // MOV R6,R6,LSL #0xa
                ctx.R6 = ctx.R6 << 10;

                // LDR R7,[DAT_0207f604]                            = 0219CAB4h
                NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0207F604);
                // R7 is the table base for the whole loop. Entry i starts at R7 + i*20, so with
                // two entries at most, 0x0219CAB4 and 0x0219CAC8 are reached.
                ctx.R7 = 35244724; // 0x219cab4

                // B LAB_0207f5c6
                NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207F5C6, true);
                // The loop condition is tested before the first body, with index R5 = 0 and
                // found-pointer R4 = 0. R6 holds 2 << 10 = 0x800 for every iteration.
                goto lbl_02064A86;

                // Each loop iteration starts here, and a resume at 0x0207F594 also lands here. The
                // cost covers the fetch groups at 0x0207F580 and 0x0207F5A0.
                lbl_02064A54: NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207F580,6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207F5A0,6, true);
                Recomp.NoteBlock(ctx, 0x0207F594);
                if (NTR9.Scheduler.Cycles >= NTR9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207F594);
                // LAB_0207f594
                // LDR R1,[DAT_0207f608]                            = 0219C078h
                NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0207F608);
                // This is a base address for two dependent loads. The code reads the word at
                // 0x0219C0D0, follows it to the word at offset 12, and adds 164 to give the second
                // argument in R1.
                ctx.R1 = 35242104; // 0x219c078

                // STR R6,[SP,#0x0]=>local_30
                NTR9.Memory.Write32(ctx.R13, ctx.R6);

                // LDR R1,[R1,#0x58]
                ctx.R1 = Loads.Word(ctx.R1 + 88);

                // MOV R2,#0x14
                ctx.R2 = 20;

                // LDR R1,[R1,#0xc]
                ctx.R1 = Loads.Word(ctx.R1 + 12);

                // MUL R2,R5,R2
                uint l_FUN_02064A44_t1_0 = ctx.R5 * ctx.R2;
                // This is the index scaled by the entry size, e.g. R5 = 1 gives 20, so the ADDS
                // below makes R2 = 0x0219CAC8.
                ctx.R2 = l_FUN_02064A44_t1_0;

                // ADD R0,SP,#0x4
                ctx.R0 = (uint)(ctx.R13 + 4);

                // ADD R1,R1,#0xa4
                ctx.R1 = (uint)(ctx.R1 + 164);

                // ADDS R2,R7,R2
                uint l_FUN_02064A44_t2_66 = ctx.R7;
                uint l_FUN_02064A44_t3_67 = ctx.R2;
                uint l_FUN_02064A44_t4_68 = (uint)(l_FUN_02064A44_t2_66 + l_FUN_02064A44_t3_67);
                ctx.C = l_FUN_02064A44_t4_68 < l_FUN_02064A44_t2_66;
                ctx.V = (int)((l_FUN_02064A44_t2_66 ^ l_FUN_02064A44_t4_68) & (l_FUN_02064A44_t3_67 ^ l_FUN_02064A44_t4_68)) < 0;
                ctx.R2 = l_FUN_02064A44_t4_68;

                // MOVS R3,#0x4d
                uint l_FUN_02064A44_t5_71 = 77;
                ctx.N = (int)l_FUN_02064A44_t5_71 < 0;
                ctx.Z = l_FUN_02064A44_t5_71 == 0;
                // Under the ARM calling convention R0–R3 carry the first four arguments. They are
                // buffer sp+4, the derived pointer, the table entry and 77, and the 0x800 stored
                // at [sp] is the fifth argument.
                ctx.R3 = l_FUN_02064A44_t5_71;

                // BL FUN_02032710
                NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02032710, false);
                // The return address has bit 0 set to mark Thumb state, matching how this
                // routine's own epilogue treats popped addresses.
                ctx.R14 = 0x0207F5AD;
                Recomp.PushActiveCall(0x0207F5AC);
                Funcs.FUN_02032710(ctx);
                Recomp.PopActiveCall();
                // If the callee started unwinding for a suspend, this frame returns at once,
                // unless the resume point is this call site, in which case execution continues
                // here.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207F5AC)) return;

                // The buffer filled by FUN_02032710 starts at sp+4, so offset 30 of the buffer is
                // at sp+34.
                lbl_02064A6C: NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207F5A0,6, true);
                // ADD R0,SP,#0x4
                ctx.R0 = (uint)(ctx.R13 + 4);

                // LDRH R0,[R0,#0x1e]
                ctx.R0 = Loads.Halfword(ctx.R0 + 30);

                // LSL R0,R0,#0x1f
                ctx.R0 = ctx.R0 << 31;

                // LSR R0,R0,#0x1f
                ctx.R0 = ctx.R0 >> 31;

                // SUBS R0,R0,#0x1
                uint l_FUN_02064A44_t6_75 = ctx.R0 - 1u;
                // R0 now holds only bit 0 of the halfword, since shifting left then right by 31
                // keeps that bit (0x0003 gives 1, 0x0002 gives 0). Subtracting 1 therefore sets Z
                // exactly when the bit is set, and only Z is computed because BNE reads nothing
                // else.
                ctx.Z = l_FUN_02064A44_t6_75 == 0;

                // BNE LAB_0207f5bc
                if (!ctx.Z)
                {
                    NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207F5BC, true);
                }
                else
                {
                    // Bit set: R0 becomes 1, which makes the TST below skip loading a pointer, so
                    // this entry is passed over.
                    NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207F5A0, 2, true);

                    // MOV R0,#0x1
                    ctx.R0 = 1;

                    // B LAB_0207f5be
                    NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207F5BE, true);
                    goto lbl_02064A7E;
                }

                // Bit clear: R0 becomes 0, and the load of the buffer word follows. A resume at
                // 0x0207F5BC also enters here.
                lbl_02064A7C: NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207F5A0, 1, true);
                // LAB_0207f5bc
                // MOV R0,#0x0
                ctx.R0 = 0;

                lbl_02064A7E: NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207F5A0,1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207F5C0,1, true);
                // LAB_0207f5be
                // TST R0,R0
                uint l_FUN_02064A44_t7_82 = ctx.R0;
                // The value tested is 1 when the halfword bit was set and 0 when it was clear.
                ctx.Z = l_FUN_02064A44_t7_82 == 0;

                // BNE LAB_0207f5c4
                if (!ctx.Z)
                {
                    NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207F5C4, true);
                }
                else
                {
                    // The address sp+36 is buffer offset 32. R4 may still be 0 here, and in that
                    // case the loop goes on to the next entry.
                    NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207F5C0,1, true);

                    // LDR R4,[SP,#0x24]
                    ctx.R4 = Loads.Word(ctx.R13 + 36);
                }

                // The index advances after every call, whether or not a pointer was taken.
                lbl_02064A84: NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207F5C0, 1, true);
                // LAB_0207f5c4
                // ADD R5,R5,#0x1
                ctx.R5 = (uint)(ctx.R5 + 1);

                // This is the loop test. It exits once R5 reaches 2, and otherwise repeats only
                // while R4 is 0, so FUN_02032710 runs once or twice.
                lbl_02064A86: NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207F5C0,2, true);
                // LAB_0207f5c6
                // CMP R5,#0x2
                uint l_FUN_02064A44_t8_91 = ctx.R5;
                uint l_FUN_02064A44_t9_93 = 2;
                uint l_FUN_02064A44_t10_95 = (uint)(l_FUN_02064A44_t8_91 - l_FUN_02064A44_t9_93);
                ctx.N = (int)l_FUN_02064A44_t10_95 < 0;
                ctx.V = (int)((l_FUN_02064A44_t8_91 ^ l_FUN_02064A44_t9_93) & (l_FUN_02064A44_t8_91 ^ l_FUN_02064A44_t10_95)) < 0;

                // BGE LAB_0207f5ce
                uint l_FUN_02064A44_t11_96;
                // The signed greater-or-equal test is N == V. Z and C are not computed because
                // this branch does not read them.
                if (ctx.N == ctx.V)
                {
                    NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207F5CE, true);
                }
                else
                {
                    NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207F5C0, 2, true);

                    // CMP R4,#0x0
                    l_FUN_02064A44_t11_96 = ctx.R4;
                    // A non-zero R4 falls through to the exit block, the same block that R5 >= 2
                    // jumps to.
                    ctx.Z = l_FUN_02064A44_t11_96 == 0;

                    // BEQ LAB_0207f594
                    if (ctx.Z)
                    {
                        NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207F594, true);
                        goto lbl_02064A54;
                    }
                }

                // Both loop exits meet here. R4 = 0 means no entry qualified, and that path ends
                // with R0 = 0.
                lbl_02064A8E: NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207F5C0,2, true);
                // LAB_0207f5ce
                // CMP R4,#0x0
                uint l_FUN_02064A44_t12_98 = ctx.R4;
                uint l_FUN_02064A44_t13_100 = 0;
                uint l_FUN_02064A44_t14_103 = (uint)(l_FUN_02064A44_t12_98 - l_FUN_02064A44_t13_100);
                ctx.Z = l_FUN_02064A44_t14_103 == 0;
                ctx.C = l_FUN_02064A44_t12_98 >= l_FUN_02064A44_t13_100;
                ctx.V = (int)((l_FUN_02064A44_t12_98 ^ l_FUN_02064A44_t13_100) & (l_FUN_02064A44_t12_98 ^ l_FUN_02064A44_t14_103)) < 0;

                // BEQ LAB_0207f5fe
                if (ctx.Z)
                {
                    NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207F5FE, true);
                    goto lbl_02064ABE;
                }

                // LDR R0,[DAT_0207f60c]                            = 0219C118h
                NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207F5C0, 6, true);
                NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0207F60C);
                // The byte at 0x0219C12C is loaded zero-extended, so it gives an index from 0 to
                // 255 into the byte table at 0x0219F804.
                ctx.R0 = 35242264; // 0x219c118

                // LDRB R1,[R0,#0x14]
                ctx.R1 = NTR9.Memory.Read8(ctx.R0 + 20);

                // LDR R0,[DAT_0207f610]                            = 0219F804h
                NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0207F610);
                // The table entry is read sign-extended, so stored bytes 0x80–0xFF compare as
                // negative below.
                ctx.R0 = 35256324; // 0x219f804

                // LDRSB R0,[R0,R1]
                ctx.R0 = (uint)(sbyte)NTR9.Memory.Read8(ctx.R0 + ctx.R1);

                // CMP R0,#0x0
                uint l_FUN_02064A44_t15_104 = ctx.R0;
                uint l_FUN_02064A44_t15_105 = 0;
                uint l_FUN_02064A44_t15_106 = (uint)(l_FUN_02064A44_t15_104 - l_FUN_02064A44_t15_105);
                ctx.N = (int)l_FUN_02064A44_t15_106 < 0;
                ctx.C = l_FUN_02064A44_t15_104 >= l_FUN_02064A44_t15_105;
                ctx.V = (int)((l_FUN_02064A44_t15_104 ^ l_FUN_02064A44_t15_105) & (l_FUN_02064A44_t15_104 ^ l_FUN_02064A44_t15_106)) < 0;

                // BLT LAB_0207f5e2
                uint l_FUN_02064A44_t15_107;
                // A negative entry goes on to inspect the record at R4. Zero or positive returns 1
                // straight away.
                if (ctx.N != ctx.V)
                {
                    NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207F5E2, true);
                }
                else
                {
                    NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207F5C0, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207F5E0, 1, true);

                    // MOVS R0,#0x1
                    l_FUN_02064A44_t15_107 = 1;
                    ctx.N = (int)l_FUN_02064A44_t15_107 < 0;
                    ctx.Z = l_FUN_02064A44_t15_107 == 0;
                    ctx.R0 = l_FUN_02064A44_t15_107;

                    // B LAB_0207f600
                    NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207F600, true);
                    goto lbl_02064AC0;
                }

                // The shift left by 4 then right by 29 extracts bits 25–27 of the word at R4+16
                // into R1. For example, 0x06000000 becomes 0x60000000 and then 3. The carry gets
                // bit 28 of the shifted value, which is the original bit 24.
                lbl_02064AA2: NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207F5E0, 6, true);
                // LAB_0207f5e2
                // LDR R0,[R4,#0x10]
                ctx.R0 = Loads.Word(ctx.R4 + 16);

                // LSL R0,R0,#0x4
                ctx.R0 = ctx.R0 << 4;

                // LSRS R1,R0,#0x1d
                uint l_FUN_02064A44_t16_108 = ctx.R0 >> 29;
                ctx.C = (ctx.R0 & 268435456) != 0;
                ctx.R1 = l_FUN_02064A44_t16_108;

                // MOV R0,#0x1
                ctx.R0 = 1;

                // TST R1,R0
                uint l_FUN_02064A44_t17_110 = ctx.R1 & ctx.R0;
                ctx.N = (int)l_FUN_02064A44_t17_110 < 0;
                // Only bit 25 of the original word is tested. When it is clear the branch returns
                // with R0 still at 1 from the MOV.
                ctx.Z = l_FUN_02064A44_t17_110 == 0;

                // BEQ LAB_0207f600
                if (ctx.Z)
                {
                    NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207F600, true);
                    goto lbl_02064AC0;
                }

                // LDR R1,[DAT_0207f608]                            = 0219C078h
                NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207F5E0,4, true);
                NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0207F608);
                // The halfword at 0x0219C096 decides whether FUN_02061764 runs. When it equals 39
                // the call is skipped, but the result is 0 either way.
                ctx.R1 = 35242104; // 0x219c078

                // LDRH R1,[R1,#0x1e]
                ctx.R1 = Loads.Halfword(ctx.R1 + 30);

                // CMP R1,#0x27
                uint l_FUN_02064A44_t18_113 = ctx.R1;
                uint l_FUN_02064A44_t19_115 = 39;
                uint l_FUN_02064A44_t20_118 = (uint)(l_FUN_02064A44_t18_113 - l_FUN_02064A44_t19_115);
                ctx.Z = l_FUN_02064A44_t20_118 == 0;
                ctx.C = l_FUN_02064A44_t18_113 >= l_FUN_02064A44_t19_115;
                ctx.V = (int)((l_FUN_02064A44_t18_113 ^ l_FUN_02064A44_t19_115) & (l_FUN_02064A44_t18_113 ^ l_FUN_02064A44_t20_118)) < 0;

                // BEQ LAB_0207f5fc
                if (ctx.Z)
                {
                    NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207F5FC, true);
                }
                else
                {
                    // SUBS R0,R0,#0x2
                    NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207F5E0,3, true);
                    uint l_FUN_02064A44_t21_121 = ctx.R0;
                    uint l_FUN_02064A44_t22_123 = 2;
                    uint l_FUN_02064A44_t23_126 = (uint)(l_FUN_02064A44_t21_121 - l_FUN_02064A44_t22_123);
                    ctx.N = (int)l_FUN_02064A44_t23_126 < 0;
                    ctx.Z = l_FUN_02064A44_t23_126 == 0;
                    ctx.C = l_FUN_02064A44_t21_121 >= l_FUN_02064A44_t22_123;
                    ctx.V = (int)((l_FUN_02064A44_t21_121 ^ l_FUN_02064A44_t22_123) & (l_FUN_02064A44_t21_121 ^ l_FUN_02064A44_t23_126)) < 0;
                    // R0 is 1 minus 2, which wraps to 0xFFFFFFFF, so FUN_02061764 receives −1. The
                    // borrow leaves C clear and N set.
                    ctx.R0 = l_FUN_02064A44_t23_126;

                    // BL FUN_02061764                                  undefined FUN_02061764()
                    NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02061764, true);
                    ctx.R14 = 0x0207F5FD;
                    Recomp.PushActiveCall(0x0207F5FC);
                    Funcs.FUN_02061764(ctx);
                    Recomp.PopActiveCall();
                    // This uses the same unwind rule as the first call. Resuming at 0x0207F5FC
                    // continues at the block below.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207F5FC)) return;
                }

                // Reached after FUN_02061764 returns or when the halfword was 39, and in both
                // cases execution falls into the block that sets R0 to 0.
                lbl_02064ABC: NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207F5E0, 1, true);
                // B LAB_0207f5fe
                NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0207F5FE, true);

                // This is the shared zero result, reached when no pointer was found or after the
                // bit-25 path above.
                lbl_02064ABE: NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207F5E0, 1, true);
                // LAB_0207f5fe
                // MOVS R0,#0x0
                uint l_FUN_02064A44_t24_130 = 0;
                ctx.N = (int)l_FUN_02064A44_t24_130 < 0;
                ctx.Z = l_FUN_02064A44_t24_130 == 0;
                ctx.R0 = l_FUN_02064A44_t24_130;

                // This is the single epilogue. R0 holds 0 or 1 here, and the extra cycle is
                // charged on top of the fetch cost.
                lbl_02064AC0: NTR9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0207F600,2, true);
                // LAB_0207f600
                // ADD SP,SP,#0x28
                ctx.R13 = (uint)(ctx.R13 + 40);

                // POP {r3,r4,r5,r6,r7,pc}
                {
                    // After the ADD the stack pointer is back at the address the PUSH wrote to, so
                    // the six words read back in push order.
                    uint l_FUN_02064A44_pop_addr0 = (uint) ctx.R13;
                    uint l_FUN_02064A44_pop_addr1 = l_FUN_02064A44_pop_addr0;

                    ctx.R3 = NTR9.Memory.Read32(l_FUN_02064A44_pop_addr1);
                    ctx.R4 = NTR9.Memory.Read32(l_FUN_02064A44_pop_addr1 + 4);
                    ctx.R5 = NTR9.Memory.Read32(l_FUN_02064A44_pop_addr1 + 8);
                    ctx.R6 = NTR9.Memory.Read32(l_FUN_02064A44_pop_addr1 + 12);
                    ctx.R7 = NTR9.Memory.Read32(l_FUN_02064A44_pop_addr1 + 16);
                    // The popped return address keeps its Thumb bit here. It is used both for the
                    // jump cost and for the state written to the CPSR.
                    uint l_FUN_02064A44_pop_t0 = (uint) NTR9.Memory.Read32(l_FUN_02064A44_pop_addr1 + 20);
                    NTR9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(l_FUN_02064A44_pop_addr0,6, false);
                    ctx.R13 = (uint)(l_FUN_02064A44_pop_addr0 + 24);
                    NTR9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(l_FUN_02064A44_pop_t0,(l_FUN_02064A44_pop_t0 & 1) != 0);
                    
                    uint l_FUN_02064A44_pop_switch_value80 = l_FUN_02064A44_pop_t0 & ~1u;
                    
                    // A match with the address saved at entry is an ordinary return to the caller.
                    // It skips all dispatch and only updates the Thumb state.
                    if (l_FUN_02064A44_pop_switch_value80 == target_FUN_02064A44)
                    {
                        goto lbl_START_TAIL_2;
                    }
                    uint l_FUN_02064A44_pop_switch_dest81 = l_FUN_02064A44_pop_switch_value80;
                    // Other addresses are checked against the block starts of this routine with
                    // nested range tests, and a match resumes at that label. Any address that does
                    // not match goes to the tail-jump path.
                    if (l_FUN_02064A44_pop_switch_dest81 <= 0x0207F5C4)
                    {
                        if (l_FUN_02064A44_pop_switch_dest81 <= 0x0207F5BC)
                        {
                            switch (l_FUN_02064A44_pop_switch_dest81)
                            {
                                case 0x0207F594: goto lbl_02064A54;

                                case 0x0207F5BC: goto lbl_02064A7C;
                            }
                            goto lbl_START_TAIL;
                        }
                        switch (l_FUN_02064A44_pop_switch_dest81)
                        {
                            case 0x0207F5BE: goto lbl_02064A7E;

                            case 0x0207F5C4: goto lbl_02064A84;
                        }
                        goto lbl_START_TAIL;
                    }
                    if (l_FUN_02064A44_pop_switch_dest81 <= 0x0207F5CE)
                    {
                        switch (l_FUN_02064A44_pop_switch_dest81)
                        {
                            case 0x0207F5C6: goto lbl_02064A86;

                            case 0x0207F5CE: goto lbl_02064A8E;
                        }
                        goto lbl_START_TAIL;
                    }
                    if (l_FUN_02064A44_pop_switch_dest81 == 0x0207F5E2)
                    {
                        goto lbl_02064AA2;
                    }
                    switch (l_FUN_02064A44_pop_switch_dest81)
                    {
                        case 0x0207F5FC: goto lbl_02064ABC;

                        // The odd addresses 0x0207F5FD and 0x0207F5FF are sent to the tail path.
                        // There they fall inside the guarded window, so they end in JumpError.
                        case 0x0207F5FD: goto lbl_START_TAIL;

                        case 0x0207F5FE: goto lbl_02064ABE;

                        case 0x0207F5FF: goto lbl_START_TAIL;

                        case 0x0207F600: goto lbl_02064AC0;
                    }
                    goto lbl_START_TAIL;
                    lbl_START_TAIL: 
                    // Tail jump
                    if ((l_FUN_02064A44_pop_t0 & ~1u) - 0x0207F586u < 142)
                    {
                        // The check uses unsigned subtraction, so addresses below 0x0207F586 wrap
                        // to large values, and only 0x0207F586–0x0207F613 counts as inside this
                        // routine. An address there that matched no label cannot be entered, so it
                        // raises an error naming this function, 0x0207F602 and the popped value.
                        throw Recomp.JumpError("FUN_02064A44", 0x0207F602, l_FUN_02064A44_pop_t0);
                    }
                    {
                        // R14 is captured before the indirect jump runs. TailJump then gets it
                        // together with the entry return address to carry the return through.
                        uint l_FUN_02064A44_phi92 = ctx.R14;
                        Recomp.IndirectJump(ctx, l_FUN_02064A44_pop_t0);
                        Recomp.TailJump(ctx, l_FUN_02064A44_phi92, target_FUN_02064A44);
                    }
                    // Bit 0 of the popped address sets the CPSR T bit (bit 5), so an odd address
                    // continues in Thumb state and an even one in ARM state.
                    lbl_START_TAIL_2: 
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (l_FUN_02064A44_pop_t0 & 1) << 5, 0xFF);
                }
            }
        }
    }
}
