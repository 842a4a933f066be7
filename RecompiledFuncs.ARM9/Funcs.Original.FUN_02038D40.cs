using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_02038D40(LibRecomp.RecompContext ctx) {
                NoteEntry(0x02038D40u);
                // This is the return address with the Thumb bit cleared. The pop at the end
                // compares against it to tell a normal return from a jump back into this routine.
                uint ret = ctx.R14 & ~1u;
                // When a resume is pending, this jumps straight to the label after the matching
                // call or branch target, so execution continues mid-routine. Every label address
                // needs an entry here.
                if (HasPendingResume) {
                    if (TakePendingResume(0x02038D4Au)) goto L0;
                    if (TakePendingResume(0x02038D5Cu)) goto L1;
                    if (TakePendingResume(0x02038D6Cu)) goto L2;
                    if (TakePendingResume(0x02038D96u)) goto L3;
                    if (TakePendingResume(0x02038DA0u)) goto L4;
                    if (TakePendingResume(0x02038DB2u)) goto L5;
                    if (TakePendingResume(0x02038DC6u)) goto L6;
                    if (TakePendingResume(0x02038DCEu)) goto L7;
                    if (TakePendingResume(0x02038DD2u)) goto L8;
                    if (TakePendingResume(0x02038DDCu)) goto L9;
                    if (TakePendingResume(0x02038DE6u)) goto L10;
                    if (TakePendingResume(0x02038DEEu)) goto L11;
                    if (TakePendingResume(0x02038DF0u)) goto L12;
                    if (TakePendingResume(0x02038E06u)) goto L13;
                    if (TakePendingResume(0x02038E1Au)) goto L14;
                    if (TakePendingResume(0x02038E20u)) goto L15;
                    if (TakePendingResume(0x02038E28u)) goto L16;
                    if (TakePendingResume(0x02038E2Cu)) goto L17;
                    if (TakePendingResume(0x02038E2Eu)) goto L18;
                    if (TakePendingResume(0x02038E40u)) goto L19;
                    if (TakePendingResume(0x02038E48u)) goto L20;
                    if (TakePendingResume(0x02038E5Cu)) goto L21;
                }
                // Fetch/interlock: 5 cycles, out of Main RAM
                Scheduler.Cycles += FetchCycles(0x02038D40u, 5, true);
                NoteBlock(ctx, 0x02038D40u);
                // Lets scheduled events run before this routine changes any register or memory.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02038D40u);
                // push {r3, r4, r5, r6, r7, r14}
                uint push4 = ctx.R13;
                // The frame sits six words below the incoming SP. R3 lands at the lowest address
                // and R14 at the highest, the same order the final pop reads them back.
                uint push5 = push4 - 24;
                Write32(push5, ctx.R3);
                Write32(push5 + 4, ctx.R4);
                Write32(push5 + 8, ctx.R5);
                Write32(push5 + 12, ctx.R6);
                Write32(push5 + 16, ctx.R7);
                Write32(push5 + 20, ctx.R14);
                // The five words after the first are sequential accesses, so their charge is
                // reduced.
                Scheduler.Cycles -= SequentialSaving(push5, 6, true);
                // SP moves only after all six writes, which use the precomputed base.
                ctx.R13 = push4 - 24;
                // sub sp, sp, #32
                ctx.R13 = ctx.R13 - 32;
                // movs r4, r0
                { uint _a = ctx.R0; uint _b = 0; uint _r = _a + _b; ctx.N=(int)_r<0; ctx.Z=_r==0; ctx.C=_r<_a; ctx.V=(int)((_a^_r)&(_b^_r))<0; ctx.R4=_r; }
                // bl FUN_020A532C
                Scheduler.Cycles += JumpCycles(0x020A532Cu, true);
                // The link value keeps bit 0 set so a return resumes in Thumb state. The
                // active-call entry uses the even address.
                ctx.R14 = 0x02038D4Bu;
                PushActiveCall(0x02038D4Au);
                Funcs.FUN_020A532C(ctx);
                // This pops the entry pushed just before the call, so the two must stay paired.
                PopActiveCall();
                // After an unwind, execution continues here only if this call site is the resume
                // point. Otherwise the routine leaves without unwinding its frame.
                if (IsUnwinding && !TryResumeAt(0x02038D4Au)) return;
L0                  :;
                // Fetch/interlock: 9 cycles, out of Main RAM
                Scheduler.Cycles += FetchCycles(0x02038D40u, 9, true);
                // add r5, sp, #4
                ctx.R5 = ctx.R13 + 4;
                // str r0, [sp, #12]
                Write32(ctx.R13 + 12, ctx.R0);
                // str r0, [sp, #4]
                Write32(ctx.R13 + 4, ctx.R0);
                // movs r0, r5
                { uint _a = ctx.R5; uint _b = 0; uint _r = _a + _b; ctx.C=_r<_a; ctx.V=(int)((_a^_r)&(_b^_r))<0; ctx.R0=_r; }
                // movs r1, #0
                { uint _r = 0; ctx.N=(int)_r<0; ctx.Z=_r==0; ctx.R1=_r; }
                // str r4, [sp, #16]
                Write32(ctx.R13 + 16, ctx.R4);
                // str r4, [sp, #8]
                Write32(ctx.R13 + 8, ctx.R4);
                // Branch: 1S+1N
                Scheduler.Cycles += JumpCycles(0x02032D04u, true);
                ctx.R14 = 0x02038D5Du;
                PushActiveCall(0x02038D5Cu);
                Funcs.FUN_02032D04(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02038D5Cu)) return;
// The first FUN_02032D04 result is cut to its low 16 bits (0x12345678 becomes 0x5678) and passed
// as the third argument of FUN_020BDC98.
L1                  :;
                // Fetch/interlock: 2 cycles, out of Main RAM
                Scheduler.Cycles += FetchCycles(0x02038D40u, 2, true);
                // Fetch/interlock: 6 cycles, out of Main RAM
                Scheduler.Cycles += FetchCycles(0x02038D60u, 6, true);
                // lsls r0, r0, #16
                ctx.R0 = ctx.R0 << 16;
                // lsrs r2, r0, #16
                ctx.R2 = ctx.R0 >> 16;
                // Charges the literal-pool read even though the constant is inlined below.
                Scheduler.Cycles += ReadWordCycles(0x02038E64u);
                // ldr r0, =0x0219C0D0
                ctx.R0 = 0x0219C0D0u;
                Scheduler.Cycles += ReadWordCycles(0x02038E68u);
                // ldr r1, =0x1004
                ctx.R1 = 0x1004u;
                // ldr r0, [r0]
                ctx.R0 = Loads.Word(ctx.R0);
                // adds r0, #16
                { uint _a = ctx.R0; uint _b = 16; uint _r = _a + _b; ctx.N=(int)_r<0; ctx.Z=_r==0; ctx.C=_r<_a; ctx.V=(int)((_a^_r)&(_b^_r))<0; ctx.R0=_r; }
                // Branch: 1S+1N
                Scheduler.Cycles += JumpCycles(0x020BDC98u, true);
                ctx.R14 = 0x02038D6Du;
                PushActiveCall(0x02038D6Cu);
                Funcs.FUN_020BDC98(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02038D6Cu)) return;
// If FUN_020BDC98 returns zero, or the word at offset 40 of its result is zero, control goes to
// the exit without moving anything or touching bit 3.
L2                  :;
                // Fetch/interlock: 2 cycles, out of Main RAM
                Scheduler.Cycles += FetchCycles(0x02038D60u, 2, true);
                // cmp r0, #0
                { uint _a = ctx.R0; uint _b = 0; uint _r = _a - _b; ctx.Z=_r==0; ctx.C=_a>=_b; ctx.V=(int)((_a^_b)&(_a^_r))<0; }
                // beq 0x02038E5C
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x02038E5Cu, true);
                    goto L21;
                }
                // Fetch/interlock: 3 cycles, out of Main RAM
                Scheduler.Cycles += FetchCycles(0x02038D60u, 3, true);
                // ldr r4, [r0, #40]
                ctx.R4 = Loads.Word(ctx.R0 + 40);
                // cmp r4, #0
                { uint _a = ctx.R4; uint _b = 0; uint _r = _a - _b; ctx.Z=_r==0; ctx.C=_a>=_b; ctx.V=(int)((_a^_b)&(_a^_r))<0; }
                // beq 0x02038E5C
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x02038E5Cu, true);
                    goto L21;
                }
                // Fetch/interlock: 5 cycles, out of Main RAM
                // Fetch/interlock: 11 cycles, out of Main RAM
                Scheduler.Cycles += 1 + FetchCycles(0x02038D60u, 5, true) + FetchCycles(0x02038D80u, 11, true);
                // mov r3, r4
                ctx.R3 = ctx.R4;
                // adds r3, #116
                ctx.R3 = ctx.R3 + 116;
                // Copies 12 bytes from R4+116 into SP+20..SP+31. The first two words are moved
                // with both pointers advanced by 8, then the third word is moved on its own. The
                // direction cases below change only SP+20 and SP+28.
                uint unrollBase6 = ctx.R3;
                uint unrollPtr7 = unrollBase6;
                ctx.R0 = Read32(unrollPtr7);
                ctx.R1 = Read32(unrollPtr7 + 4);
                Scheduler.Cycles -= SequentialSaving(unrollPtr7, 2, false);
                // adds r3, #8
                ctx.R3 = unrollBase6 + 8;
                // add r2, sp, #20
                ctx.R2 = ctx.R13 + 20;
                uint unrollBase8 = ctx.R2;
                uint unrollPtr9 = unrollBase8;
                Write32(unrollPtr9, ctx.R0);
                Write32(unrollPtr9 + 4, ctx.R1);
                Scheduler.Cycles -= SequentialSaving(unrollPtr9, 2, true);
                // adds r2, #8
                ctx.R2 = unrollBase8 + 8;
                // ldr r0, [r3]
                ctx.R0 = Loads.Word(ctx.R3);
                // movs r1, #1
                ctx.R1 = 1;
                // str r0, [r2]
                Write32(ctx.R2, ctx.R0);
                // movs r0, r4
                ctx.R0 = ctx.R4;
                // adds r0, #140
                ctx.R0 = ctx.R0 + 140;
                // ldr r6, [r0]
                ctx.R6 = Loads.Word(ctx.R0);
                // movs r0, r5
                { uint _a = ctx.R5; uint _b = 0; uint _r = _a + _b; ctx.C=_r<_a; ctx.V=(int)((_a^_r)&(_b^_r))<0; ctx.R0=_r; }
                // str r1, [sp]
                Write32(ctx.R13, ctx.R1);
                // movs r1, #1
                { uint _r = 1; ctx.N=(int)_r<0; ctx.Z=_r==0; ctx.R1=_r; }
                // Branch: 1S+1N
                Scheduler.Cycles += JumpCycles(0x02032D04u, true);
                ctx.R14 = 0x02038D97u;
                PushActiveCall(0x02038D96u);
                Funcs.FUN_02032D04(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02038D96u)) return;
// R7 holds the selector-1 result and is used as the switch index. R5 then takes the selector-2
// result and serves both as the multiplier and as the refresh loop count.
L3                  :;
                // Fetch/interlock: 5 cycles, out of Main RAM
                Scheduler.Cycles += FetchCycles(0x02038D80u, 5, true);
                // mov r7, r0
                ctx.R7 = ctx.R0;
                // movs r0, r5
                { uint _a = ctx.R5; uint _b = 0; uint _r = _a + _b; ctx.C=_r<_a; ctx.V=(int)((_a^_r)&(_b^_r))<0; ctx.R0=_r; }
                // movs r1, #2
                { uint _r = 2; ctx.N=(int)_r<0; ctx.Z=_r==0; ctx.R1=_r; }
                // Branch: 1S+1N
                Scheduler.Cycles += JumpCycles(0x02032D04u, true);
                ctx.R14 = 0x02038DA1u;
                PushActiveCall(0x02038DA0u);
                Funcs.FUN_02032D04(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02038DA0u)) return;
L4                  :;
                // Fetch/interlock: 7 cycles, out of Main RAM
                Scheduler.Cycles += FetchCycles(0x02038DA0u, 7, true);
                // mov r5, r0
                ctx.R5 = ctx.R0;
                // Reads bit 3 of the halfword at 0x0219C9AC+36 (shift left 28, then right 31).
                // SP+0 already holds 1 and drops to 0 only when the bit is clear, so SP+0 records
                // the bit as it was before this routine sets it.
                Scheduler.Cycles += ReadWordCycles(0x02038E6Cu);
                // ldr r0, =0x0219C9AC
                ctx.R0 = 0x0219C9ACu;
                // ldrh r0, [r0, #36]
                ctx.R0 = Halfword(ctx.R0 + 36);
                // lsls r0, r0, #28
                ctx.R0 = ctx.R0 << 28;
                // lsrs r0, r0, #31
                ctx.R0 = ctx.R0 >> 31;
                // cmp r0, #1
                { uint _r = ctx.R0 - 1; ctx.Z=_r==0; }
                // beq 0x02038DB2
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x02038DB2u, true);
                } else {
                    // Fetch/interlock: 2 cycles, out of Main RAM
                    Scheduler.Cycles += FetchCycles(0x02038DA0u, 2, true);
                    // movs r0, #0
                    ctx.R0 = 0;
                    // str r0, [sp]
                    Write32(ctx.R13, ctx.R0);
                }
// The compare sets only Z and C, which is all the unsigned bhi test reads. Any index above 3 skips
// the movement step, including values that are negative when read as signed.
L5                  :;
                // Fetch/interlock: 2 cycles, out of Main RAM
                Scheduler.Cycles += FetchCycles(0x02038DA0u, 2, true);
                // cmp r7, #3
                { uint _a = ctx.R7; uint _b = 3; uint _r = _a - _b; ctx.Z=_r==0; ctx.C=_a>=_b; }
                // bhi 0x02038DF0
                if (ctx.C && !ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x02038DF0u, true);
                    goto L12;
                }
                // Fetch/interlock: 5 cycles, out of Main RAM
                // Fetch/interlock: 1 cycles, out of Main RAM
                Scheduler.Cycles += FetchCycles(0x02038DA0u, 5, true) + FetchCycles(0x02038DC0u, 1, true);
                // movs r0, r7
                ctx.R0 = ctx.R7;
                // add r0, pc
                ctx.R0 = ctx.R0 + 0x02038DBCu;
                // ldrb r0, [r0, #6]
                ctx.R0 = Read8(ctx.R0 + 6);
                // lsls r0, r0, #16
                ctx.R0 = ctx.R0 << 16;
                // asrs r0, r0, #16
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                // The target is the byte from the table at 0x02038DC2 + index, sign-extended and
                // added to 0x02038DC4. Only four targets are accepted, and any other table value
                // throws.
                uint switchTarget = 0x02038DC4u + ctx.R0;
                Scheduler.Cycles += JumpCycles(switchTarget, true);
                switch (switchTarget & ~1u) {
                    case 0x02038DC6u: goto L6;
                    case 0x02038DD2u: goto L8;
                    case 0x02038DDCu: goto L9;
                    case 0x02038DE6u: goto L10;
                }
                throw SwitchError("FUN_02038D40", 0x02038DC0u, switchTarget);
// L6 subtracts R6*R5 from the third copied word and L8 adds it. L9 adds it to the first word and
// L10 subtracts it. Products and sums wrap modulo 2^32; with R6 = 3 and R5 = 4, the word moves by
// 12.
L6                  :;
                // Fetch/interlock: 4 cycles, out of Main RAM
                Scheduler.Cycles += FetchCycles(0x02038DC0u, 4, true);
                // movs r0, r6
                ctx.R0 = ctx.R6;
                // ldr r1, [sp, #28]
                ctx.R1 = Loads.Word(ctx.R13 + 28);
                // muls r0, r5
                ctx.R0 = ctx.R5 * ctx.R0;
                // subs r0, r1, r0
                ctx.R0 = ctx.R1 - ctx.R0;
L7                  :;
                // Fetch/interlock: 2 cycles, out of Main RAM
                Scheduler.Cycles += FetchCycles(0x02038DC0u, 2, true);
                NoteBlock(ctx, 0x02038DCEu);
                // This event check sits at the start of the block shared by L6 and L8.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02038DCEu);
                // str r0, [sp, #28]
                Write32(ctx.R13 + 28, ctx.R0);
                // Branch: 1S+1N
                Scheduler.Cycles += JumpCycles(0x02038DF0u, true);
                goto L12;
L8                  :;
                // Fetch/interlock: 5 cycles, out of Main RAM
                Scheduler.Cycles += FetchCycles(0x02038DC0u, 5, true);
                // movs r0, r6
                ctx.R0 = ctx.R6;
                // ldr r1, [sp, #28]
                ctx.R1 = Loads.Word(ctx.R13 + 28);
                // muls r0, r5
                ctx.R0 = ctx.R5 * ctx.R0;
                // adds r0, r1, r0
                ctx.R0 = ctx.R1 + ctx.R0;
                // Branch: 1S+1N
                Scheduler.Cycles += JumpCycles(0x02038DCEu, true);
                goto L7;
L9                  :;
                // Fetch/interlock: 2 cycles, out of Main RAM
                // Fetch/interlock: 3 cycles, out of Main RAM
                Scheduler.Cycles += FetchCycles(0x02038DC0u, 2, true) + FetchCycles(0x02038DE0u, 3, true);
                // movs r0, r6
                ctx.R0 = ctx.R6;
                // ldr r1, [sp, #20]
                ctx.R1 = Loads.Word(ctx.R13 + 20);
                // muls r0, r5
                ctx.R0 = ctx.R5 * ctx.R0;
                // adds r0, r1, r0
                ctx.R0 = ctx.R1 + ctx.R0;
                // Branch: 1S+1N
                Scheduler.Cycles += JumpCycles(0x02038DEEu, true);
                goto L11;
L10                 :;
                // Fetch/interlock: 4 cycles, out of Main RAM
                Scheduler.Cycles += FetchCycles(0x02038DE0u, 4, true);
                // movs r0, r6
                ctx.R0 = ctx.R6;
                // ldr r1, [sp, #20]
                ctx.R1 = Loads.Word(ctx.R13 + 20);
                // muls r0, r5
                ctx.R0 = ctx.R5 * ctx.R0;
                // subs r0, r1, r0
                ctx.R0 = ctx.R1 - ctx.R0;
L11                 :;
                // Fetch/interlock: 1 cycles, out of Main RAM
                Scheduler.Cycles += FetchCycles(0x02038DE0u, 1, true);
                // str r0, [sp, #20]
                Write32(ctx.R13 + 20, ctx.R0);
// Forces bit 3 of that halfword on for the refresh loop. L20 writes it back from SP+0 afterwards.
// Paths that skip the movement step with an index above 3 also arrive here.
L12                 :;
                // Fetch/interlock: 8 cycles, out of Main RAM
                // Fetch/interlock: 3 cycles, out of Main RAM
                Scheduler.Cycles += FetchCycles(0x02038DE0u, 8, true) + FetchCycles(0x02038E00u, 3, true);
                Scheduler.Cycles += ReadWordCycles(0x02038E6Cu);
                // ldr r1, =0x0219C9AC
                ctx.R1 = 0x0219C9ACu;
                // movs r0, #8
                ctx.R0 = 8;
                // ldrh r2, [r1, #36]
                ctx.R2 = Halfword(ctx.R1 + 36);
                // movs r6, #1
                ctx.R6 = 1;
                // orrs r0, r2
                ctx.R0 = ctx.R0 | ctx.R2;
                // strh r0, [r1, #36]
                Write16(ctx.R1 + 36, (ushort)ctx.R0);
                // movs r0, r4
                { uint _a = ctx.R4; uint _b = 0; uint _r = _a + _b; ctx.C=_r<_a; ctx.V=(int)((_a^_r)&(_b^_r))<0; ctx.R0=_r; }
                // add r1, sp, #20
                ctx.R1 = ctx.R13 + 20;
                // movs r2, #1
                { uint _r = 1; ctx.N=(int)_r<0; ctx.Z=_r==0; ctx.R2=_r; }
                // Branch: 1S+1N
                Scheduler.Cycles += JumpCycles(0x020BF1B8u, true);
                ctx.R14 = 0x02038E07u;
                PushActiveCall(0x02038E06u);
                Funcs.FUN_020BF1B8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02038E06u)) return;
// R0 and R6 both become 256, so the load and the store address the same word at R4+256. Only bit 4
// of that word is cleared.
L13                 :;
                // Fetch/interlock: 10 cycles, out of Main RAM
                Scheduler.Cycles += FetchCycles(0x02038E00u, 10, true);
                // movs r0, #1
                ctx.R0 = 1;
                // adds r0, #255
                ctx.R0 = ctx.R0 + 255;
                // ldr r1, [r4, r0]
                ctx.R1 = Loads.Word(ctx.R4 + ctx.R0);
                // movs r0, #16
                ctx.R0 = 16;
                // bics r1, r0
                ctx.R1 = ctx.R1 & ~ctx.R0;
                // adds r6, #255
                ctx.R6 = ctx.R6 + 255;
                // str r1, [r4, r6]
                Write32(ctx.R4 + ctx.R6, ctx.R1);
                // movs r6, #0
                ctx.R6 = 0;
                Scheduler.Cycles += ReadWordCycles(0x02038E64u);
                // ldr r7, =0x0219C0D0
                ctx.R7 = 0x0219C0D0u;
                // Branch: 1S+1N
                Scheduler.Cycles += JumpCycles(0x02038E2Eu, true);
                // The loop is entered at its test, so a count in R5 of zero or below (signed) runs
                // the body zero times.
                goto L18;
L14                 :;
                // Fetch/interlock: 3 cycles, out of Main RAM
                Scheduler.Cycles += FetchCycles(0x02038E00u, 3, true);
                NoteBlock(ctx, 0x02038E1Au);
                // Checking events inside the body lets scheduled work run between iterations.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02038E1Au);
                // adds r0, r4, #0
                { uint _a = ctx.R4; uint _b = 0; uint _r = _a + _b; ctx.N=(int)_r<0; ctx.Z=_r==0; ctx.C=_r<_a; ctx.V=(int)((_a^_r)&(_b^_r))<0; ctx.R0=_r; }
                // Branch: 1S+1N
                Scheduler.Cycles += JumpCycles(0x020BF3BCu, true);
                ctx.R14 = 0x02038E21u;
                PushActiveCall(0x02038E20u);
                Funcs.FUN_020BF3BC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02038E20u)) return;
L15                 :;
                // Fetch/interlock: 4 cycles, out of Main RAM
                Scheduler.Cycles += FetchCycles(0x02038E20u, 4, true);
                // ldr r0, [r7]
                ctx.R0 = Loads.Word(ctx.R7);
                // adds r0, #16
                { uint _a = ctx.R0; uint _b = 16; uint _r = _a + _b; ctx.N=(int)_r<0; ctx.Z=_r==0; ctx.C=_r<_a; ctx.V=(int)((_a^_r)&(_b^_r))<0; ctx.R0=_r; }
                // Branch: 1S+1N
                Scheduler.Cycles += JumpCycles(0x020BDCB4u, true);
                ctx.R14 = 0x02038E29u;
                PushActiveCall(0x02038E28u);
                Funcs.FUN_020BDCB4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02038E28u)) return;
L16                 :;
                // Fetch/interlock: 2 cycles, out of Main RAM
                Scheduler.Cycles += FetchCycles(0x02038E20u, 2, true);
                // Branch: 1S+1N
                Scheduler.Cycles += JumpCycles(0x020249A8u, true);
                ctx.R14 = 0x02038E2Du;
                PushActiveCall(0x02038E2Cu);
                Funcs.FUN_020249A8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02038E2Cu)) return;
L17                 :;
                // Fetch/interlock: 1 cycles, out of Main RAM
                Scheduler.Cycles += FetchCycles(0x02038E20u, 1, true);
                // adds r6, #1
                ctx.R6 = ctx.R6 + 1;
// The compare sets only N and V, the two flags the signed blt reads.
L18                 :;
                // Fetch/interlock: 2 cycles, out of Main RAM
                Scheduler.Cycles += FetchCycles(0x02038E20u, 2, true);
                // cmp r6, r5
                { uint _a = ctx.R6; uint _b = ctx.R5; uint _r = _a - _b; ctx.N=(int)_r<0; ctx.V=(int)((_a^_b)&(_a^_r))<0; }
                // blt 0x02038E1A
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += JumpCycles(0x02038E1Au, true);
                    goto L14;
                }
                // Fetch/interlock: 7 cycles, out of Main RAM
                Scheduler.Cycles += FetchCycles(0x02038E20u, 7, true);
                // adds r4, #68
                ctx.R4 = ctx.R4 + 68;
                // movs r0, r4
                { uint _a = ctx.R4; uint _b = 0; uint _r = _a + _b; ctx.C=_r<_a; ctx.V=(int)((_a^_r)&(_b^_r))<0; ctx.R0=_r; }
                // movs r1, #0
                ctx.R1 = 0;
                // movs r2, #0
                ctx.R2 = 0;
                // movs r4, #0
                { uint _r = 0; ctx.N=(int)_r<0; ctx.Z=_r==0; ctx.R4=_r; }
                // Branch: 1S+1N
                Scheduler.Cycles += JumpCycles(0x02032B14u, true);
                ctx.R14 = 0x02038E41u;
                PushActiveCall(0x02038E40u);
                Funcs.FUN_02032B14(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02038E40u)) return;
L19                 :;
                // Fetch/interlock: 3 cycles, out of Main RAM
                Scheduler.Cycles += FetchCycles(0x02038E40u, 3, true);
                // ldr r0, [sp]
                ctx.R0 = Loads.Word(ctx.R13);
                // cmp r0, #0
                { uint _a = ctx.R0; uint _b = 0; uint _r = _a - _b; ctx.Z=_r==0; ctx.V=(int)((_a^_b)&(_a^_r))<0; }
                // beq 0x02038E48
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x02038E48u, true);
                } else {
                    // Fetch/interlock: 1 cycles, out of Main RAM
                    Scheduler.Cycles += FetchCycles(0x02038E40u, 1, true);
                    // movs r4, #1
                    ctx.R4 = 1;
                }
// Rebuilds bit 3 from R4, which is 1 when SP+0 was nonzero. For example, R4 = 1 shifts to
// 0x80000000, and shifting right by 28 then gives 8; R4 = 0 gives 0. The other bits of the
// halfword keep their current values.
L20                 :;
                // Fetch/interlock: 10 cycles, out of Main RAM
                Scheduler.Cycles += FetchCycles(0x02038E40u, 10, true);
                Scheduler.Cycles += ReadWordCycles(0x02038E6Cu);
                // ldr r1, =0x0219C9AC
                ctx.R1 = 0x0219C9ACu;
                // movs r0, #8
                ctx.R0 = 8;
                // ldrh r2, [r1, #36]
                ctx.R2 = Halfword(ctx.R1 + 36);
                // bics r2, r0
                ctx.R2 = ctx.R2 & ~ctx.R0;
                // lsls r0, r4, #16
                ctx.R0 = ctx.R4 << 16;
                // lsrs r0, r0, #16
                ctx.R0 = ctx.R0 >> 16;
                // lsls r0, r0, #31
                ctx.R0 = ctx.R0 << 31;
                // lsrs r0, r0, #28
                { uint _t = ctx.R0; uint _v = _t >> 28; ctx.C = (_t & 0x08000000u) != 0; ctx.R0 = _v; }
                // orrs r0, r2
                ctx.R0 = ctx.R0 | ctx.R2;
                // strh r0, [r1, #36]
                Write16(ctx.R1 + 36, (ushort)ctx.R0);
// Shared exit. The early zero checks reach here without having set bit 3, so skipping the restore
// leaves the bit as found.
L21                 :;
                // Fetch/interlock: 2 cycles, out of Main RAM
                // Fetch/interlock: 1 cycles, out of Main RAM
                Scheduler.Cycles += 1 + FetchCycles(0x02038E40u, 2, true) + FetchCycles(0x02038E60u, 1, true);
                // movs r0, #0
                { uint _r = 0; ctx.N=(int)_r<0; ctx.Z=_r==0; ctx.R0=_r; }
                // add sp, #32
                ctx.R13 = ctx.R13 + 32;
                // pop {r3, r4, r5, r6, r7, r15}
                uint popBase10 = ctx.R13;
                uint popPtr11 = popBase10;
                ctx.R3 = Read32(popPtr11);
                ctx.R4 = Read32(popPtr11 + 4);
                ctx.R5 = Read32(popPtr11 + 8);
                ctx.R6 = Read32(popPtr11 + 12);
                ctx.R7 = Read32(popPtr11 + 16);
                // The word saved from R14 becomes the new PC; R14 itself keeps its current value.
                uint jump14 = Read32(popPtr11 + 20);
                Scheduler.Cycles -= SequentialSaving(popPtr11, 6, false);
                ctx.R13 = popBase10 + 24;
                Scheduler.Cycles += JumpCycles(jump14, (jump14 & 1u) != 0);
                // Bit 0 is ignored in this comparison, and a match is the normal return.
                if ((jump14 & ~1u) == ret) goto L22;
                // A popped address that lands on a label of this routine continues at that label.
                switch (jump14 & ~1u) {
                    case 0x02038DB2u: goto L5;
                    case 0x02038DC6u: goto L6;
                    case 0x02038DCEu: goto L7;
                    case 0x02038DD2u: goto L8;
                    case 0x02038DDCu: goto L9;
                    case 0x02038DE6u: goto L10;
                    case 0x02038DEEu: goto L11;
                    case 0x02038DF0u: goto L12;
                    case 0x02038E1Au: goto L14;
                    case 0x02038E2Eu: goto L18;
                    case 0x02038E48u: goto L20;
                    case 0x02038E5Cu: goto L21;
                }
                // Addresses from 0x02038D42 to 0x02038E6F that match no label throw. The unsigned
                // subtraction wraps lower addresses high, so 0x02038D40 gives 0xFFFFFFFE and is
                // not caught here.
                if ((jump14 & ~1u) - 0x02038D42u < 0x12Eu) throw JumpError("FUN_02038D40", 0x02038E60u, jump14);
                // Branch: 1S+1N
                uint rt15 = ctx.R14; IndirectJump(ctx, jump14); TailJump(ctx, rt15, ret);
L22                 :;
                // Sets the CPSR T bit (bit 5) from bit 0 of the popped return address. The value
                // written keeps every other CPSR bit as it was.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (jump14 & 1u) << 5, 0xFF);
            }
        }
    }
}
