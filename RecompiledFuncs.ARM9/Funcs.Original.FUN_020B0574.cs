/*
 * Runs the 0x5C-byte Thumb routine at ARM9 address 0x020B0574 on the register state in ctx, adding
 * estimated cycles to Scheduler.Cycles as it goes. It pushes r2–r6 and lr into a six-word frame,
 * zeroes the second frame word and passes its address to FUN_020A52C4 with r1 = 1 and r3 =
 * 0x80000002; a negative result returns -1. Otherwise FUN_020A5080 fills the first frame word with
 * an offset, and a function reached through the object in the second word supplies a signed bound.
 * Below that bound, the byte at that offset is passed to FUN_020A4490 and 1 is returned; otherwise
 * FUN_020A5B64 is called and its r0 is returned. Labels L0–L7 sit after each call so a pending
 * resume can re-enter mid-routine.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using NTRModern.ARM9;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>ARM9 0x020B0574, Thumb, 0x5C bytes</summary>
            public static void FUN_020B0574(RecompContext ctx) {
                // 34276724 is 0x020B0574, the routine's own address; every decimal address in this
                // method is an instruction address written in base ten.
                NoteEntry(34276724U);
                // This is the caller's return address with the Thumb bit cleared. Each POP
                // compares the popped pc against it to tell a plain return from a jump somewhere
                // else.
                uint r14backup = ctx.R14 & 0xFFFFFFFEU;
                // While a resume is pending, the prologue is skipped and control lands on the
                // label just after the interrupted call. For example, 34276744 is 0x020B0588 (L0)
                // and 34276802 is 0x020B05C2 (L7).
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (TakePendingResume(34276744U)) goto L0;
                    if (TakePendingResume(34276752U)) goto L1;
                    if (TakePendingResume(34276762U)) goto L2;
                    if (TakePendingResume(34276776U)) goto L3;
                    if (TakePendingResume(34276780U)) goto L4;
                    if (TakePendingResume(34276788U)) goto L5;
                    if (TakePendingResume(34276790U)) goto L6;
                    if (TakePendingResume(34276802U)) goto L7;
                }
                // Fetch cost is counted per 0x20-aligned region: 0x0574–0x057E gives six halfwords
                // at 0x020B0560, and 0x0580–0x0586 gives four at 0x020B0580, with the BL taking
                // two.
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B0560U,6,true)+LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B0580U,4,true);
                NoteBlock(ctx, 34276724U);
                // Once the cycle count reaches the next event deadline, pending events run before
                // any instruction of this routine does.
                if(Scheduler.Cycles>=Scheduler.NextEvent)HandleEvents(ctx, 34276724U);
                //mm3.2015.7.16:020B0574               PUSH       {r2-r6,lr}
                uint addr2046 = (uint)(ctx.R13 - 0x18U);
                // After the push, sp+0 holds r2, sp+4 holds r3 and sp+0x14 holds lr. The sp+0 and
                // sp+4 slots are later reused as out-values, so every POP restores r2 and r3 from
                // whatever was written there.
                Memory.Write32(addr2046,ctx.R2);
                Memory.Write32(addr2046+0x4U,ctx.R3);
                Memory.Write32(addr2046+0x8U,ctx.R4);
                Memory.Write32(addr2046+0xcU,ctx.R5);
                Memory.Write32(addr2046+0x10U,ctx.R6);
                Memory.Write32(addr2046+0x14U,ctx.R14);
                // The six consecutive stores are credited back part of their cost by subtracting
                // the sequential saving.
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr2046, 6, true);
                // sp is lowered only after all six stores, which are addressed from the already
                // lowered value.
                ctx.R13 = (uint)(addr2046);
                //0x020B0576               MOV        r1,#0x0
                ctx.R1 = 0x0U;
                //0x020B0578               STR        r1,[sp, #0x4]
                Memory.Write32(ctx.R13+0x4, ctx.R1);
                //0x020B057A               LDR        r3,[DAT_020b05c8]                                = 80000002h
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020B05C8U);
                // The literal-pool word is inlined as a constant, and only the cost of reading it
                // is charged.
                ctx.R3 = 0x80000002U;
                //0x020B057C               MOV        r1,#0x1
                ctx.R1 = 0x1U;
                //0x020B057E               ADD        r2,sp,#0x4
                ctx.R2 = ctx.R13+0x4;
                //0x020B0580               ADDS       r5,r0,#0x0
                {
                    // ADDS with zero copies r0 into r5, where it stays as the first argument for
                    // the three later direct calls. Only C and V are computed here.
                    uint __op1 = ctx.R0;
                    uint __op2 = 0x0U;
                    uint __lo = __op1 + __op2;
                    ctx.C = __lo < __op1;
                    ctx.V = (int)((__op1 ^ __lo) & (__op2 ^ __lo)) < 0;
                    ctx.R5 = __lo;
                }
                //0x020B0582               MOVS       r6,#0x1
                {
                    // r6 = 1 serves twice: it is the byte path's success result, and minus 2 it
                    // gives the -1 error result.
                    uint __val = 0x1U;
                    ctx.N = (int)__val < 0;
                    ctx.Z = __val == 0;
                    ctx.R6 = __val;
                }
                //0x020B0584               BL         FUN_020a52c4
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A52C4U, true);
                // LR is set to the next instruction, 0x020B0588, with bit 0 set for Thumb.
                ctx.R14 = 0x020B0589U;
                // 34276744 (0x020B0588, L0) is registered as the resume point while the callee
                // runs.
                PushActiveCall(34276744U);
                Funcs.FUN_020A52C4(ctx);
                PopActiveCall();
                // If the callee is unwinding and this routine is not where execution resumes, the
                // rest is abandoned. Otherwise execution continues at L0.
                if (IsUnwinding && !TryResumeAt(34276744U)) return;
                L0:;
                //0x020B0588               CMP        r0,#0x0
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B0580U,2,true);
                {
                    // Only N and V are computed, which is all the signed BGE below reads.
                    uint __op1 = ctx.R0;
                    uint __op2 = 0x0U;
                    uint __lo = __op1 - __op2;
                    ctx.N = (int)__lo < 0;
                    ctx.V = (int)((__op1 ^ __op2) & (__op1 ^ __lo)) < 0;
                }
                //0x020B058A               BGE        LAB_020b0590
                if (ctx.N != ctx.V) {
                    // This is the not-taken BGE path, reached when r0 is negative, for example
                    // 0xFFFFFFF0.
                    Scheduler.Cycles += 1+LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B0580U,2,true);
                    //0x020B058C               SUBS       r0,r6,#0x2
                    {
                        // r6 is still 1, so r0 becomes 1 − 2 = 0xFFFFFFFF (-1), the error return.
                        uint __op1 = ctx.R6;
                        uint __op2 = 0x2U;
                        uint __lo = __op1 - __op2;
                        ctx.N = (int)__lo < 0;
                        ctx.Z = __lo == 0;
                        ctx.C = __op1 >= __op2;
                        ctx.V = (int)((__op1 ^ __op2) & (__op1 ^ __lo)) < 0;
                        ctx.R0 = __lo;
                    }
                    //0x020B058E               POP        {r2-r6,pc}
                    uint addr2047 = (uint)(ctx.R13);
                    // r2 and r3 come back from sp+0 and sp+4, so r3 returns holding the value
                    // FUN_020A52C4 left at sp+4.
                    ctx.R2 = Memory.Read32(addr2047);
                    ctx.R3 = Memory.Read32(addr2047+0x4U);
                    ctx.R4 = Memory.Read32(addr2047+0x8U);
                    ctx.R5 = Memory.Read32(addr2047+0xcU);
                    ctx.R6 = Memory.Read32(addr2047+0x10U);
                    uint tmp2047 = Memory.Read32(addr2047+0x14U);
                    Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr2047, 6, false);
                    ctx.R13 = (uint)(addr2047+0x18U);
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp2047, (tmp2047&1)!=0);
                    // A popped pc other than the caller's return is treated as a jump. L1, L3, L4
                    // and L6 (0x020B0590, 0x020B05A8, 0x020B05AC, 0x020B05B6) continue here, any
                    // other address in 0x020B0576–0x020B05CF throws, and anything outside goes
                    // through IndirectJump.
                    if ((tmp2047 & 0xFFFFFFFEU) != r14backup) {
                        uint haltAddrOther = tmp2047 & 0xFFFFFFFEU;
                        if (haltAddrOther == 34276752U) goto L1;
                        else if (haltAddrOther == 34276776U) goto L3;
                        else if (haltAddrOther == 34276780U) goto L4;
                        else if (haltAddrOther == 34276790U) goto L6;
                        else if (haltAddrOther >= 34276726U && haltAddrOther < 34276816U) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B0574", 0x020B058E, tmp2047);
                        // LR as it stood before IndirectJump is kept and passed to TailJump
                        // together with the caller's return address.
                        uint tmp2049 = ctx.R14;
                        IndirectJump(ctx, tmp2047);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, tmp2049, r14backup);
                    }
                    // CPSR bit 5 (Thumb state) is set from bit 0 of the return address before
                    // returning.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20U)|((tmp2047 & 1U)<< 5), 0xFF);
                    // Before returning, CPSR bit 5 is set from bit 0 of the popped pc, matching
                    // the state the return lands in.
                    return;
                }
                // BGE taken: the branch cost to 0x020B0590 is charged before entering L1.
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B0590U, true);
                L1:;
                //0x020B0590               ADDS       r0,r5,#0x0
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B0580U,5,true);
                {
                    // r0 is restored from r5 as the first argument. r1 = 2 and r2 = sp then hand
                    // FUN_020A5080 the address of the first frame word.
                    uint __op1 = ctx.R5;
                    uint __op2 = 0x0U;
                    uint __lo = __op1 + __op2;
                    ctx.C = __lo < __op1;
                    ctx.V = (int)((__op1 ^ __lo) & (__op2 ^ __lo)) < 0;
                    ctx.R0 = __lo;
                }
                //0x020B0592               MOVS       r1,#0x2
                {
                    uint __val = 0x2U;
                    ctx.N = (int)__val < 0;
                    ctx.Z = __val == 0;
                    ctx.R1 = __val;
                }
                //0x020B0594               ADD        r2,sp,#0x0
                ctx.R2 = ctx.R13;
                //0x020B0596               BL         FUN_020a5080
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A5080U, true);
                // LR is 0x020B059A with the Thumb bit set, which is also the L2 resume address
                // 34276762.
                ctx.R14 = 0x020B059BU;
                PushActiveCall(34276762U);
                Funcs.FUN_020A5080(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34276762U)) return;
                L2:;
                //0x020B059A               LDR        r4,[sp, #0x0]
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B0580U,3,true);
                // r4 takes the word FUN_020A5080 had the address of. It serves both as a signed
                // value compared against a bound and as the byte offset on the L6 path.
                ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                //0x020B059C               CMP        r4,#0x0
                {
                    // All flags are set, but BLT reads only N and V, so an r4 with bit 31 set,
                    // such as 0x80000000, skips straight to L4.
                    uint __op1 = ctx.R4;
                    uint __op2 = 0x0U;
                    uint __lo = __op1 - __op2;
                    ctx.N = (int)__lo < 0;
                    ctx.Z = __lo == 0;
                    ctx.C = __op1 >= __op2;
                    ctx.V = (int)((__op1 ^ __op2) & (__op1 ^ __lo)) < 0;
                }
                //0x020B059E               BLT        LAB_020b05ac
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B05ACU, true);
                    goto L4;
                }
                // The charge covers the four halfwords from 0x020B05A0 to 0x020B05A6, which run
                // when r4 is not negative.
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B05A0U,4,true);
                {
                    //0x020B05A0               LDR        r0,[sp, #0x4]
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13+0x4);
                    //0x020B05A2               LDR        r1,[r0, #0x0]
                    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                    //0x020B05A4               LDR        r1,[r1, #0x10]
                    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1+0x10);
                    //0x020B05A6               BLX        r1
                    uint jumpTarget = ctx.R1;
                    // The call target is the word at offset 0x10 of the table whose address is the
                    // first word of the object stored at sp+4, with that object in r0. Bit 0 of
                    // the target selects Thumb or ARM timing.
                    ctx.R14 = 0x020B05A9U;
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(jumpTarget, (jumpTarget&1)!=0);
                    ctx.R14 = 0x020B05A9U;
                    // LookupFunc turns the target address into a callable. When unwinding, the
                    // resume point is 34276776 (0x020B05A8), the CMP at L3.
                    LookupFunc(jumpTarget).Invoke(ctx);
                    if (IsUnwinding && !TryResumeAt(34276776U)) return;
                }
                L3:;
                //0x020B05A8               CMP        r4,r0
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B05A0U,2,true);
                {
                    // This is a signed compare of r4 against the indirect call's result. For
                    // example, 3 < 8 takes the byte path at L6, while 8 vs 8 falls into L4.
                    uint __op1 = ctx.R4;
                    uint __op2 = ctx.R0;
                    uint __lo = __op1 - __op2;
                    ctx.N = (int)__lo < 0;
                    ctx.V = (int)((__op1 ^ __op2) & (__op1 ^ __lo)) < 0;
                }
                //0x020B05AA               BLT        LAB_020b05b6
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B05B6U, true);
                    goto L6;
                }
                // L4 is reached by fall-through, by the negative-r4 branch, or by a popped pc of
                // 0x020B05AC, so its fetch cost is charged here rather than on each path.
                L4:;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B05A0U,4,true);
                //0x020B05AC               LDR        r1,[DAT_020b05cc]                                = 0210A7A3h
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020B05CCU);
                // This inlined literal becomes FUN_020A5B64's second argument, with the saved r0
                // from r5 as the first.
                ctx.R1 = 0x0210A7A3U;
                //0x020B05AE               ADDS       r0,r5,#0x0
                {
                    uint __op1 = ctx.R5;
                    uint __op2 = 0x0U;
                    uint __lo = __op1 + __op2;
                    ctx.N = (int)__lo < 0;
                    ctx.Z = __lo == 0;
                    ctx.C = __lo < __op1;
                    ctx.V = (int)((__op1 ^ __lo) & (__op2 ^ __lo)) < 0;
                    ctx.R0 = __lo;
                }
                //0x020B05B0               BL         FUN_020a5b64
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A5B64U, true);
                // LR is 0x020B05B4 with the Thumb bit set, the L5 resume address 34276788.
                ctx.R14 = 0x020B05B5U;
                PushActiveCall(34276788U);
                Funcs.FUN_020A5B64(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34276788U)) return;
                L5:;
                //0x020B05B4               POP        {r2-r6,pc}
                Scheduler.Cycles += 1+LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B05A0U,1,true);
                {
                    // r0 is left untouched through this POP, so the caller receives whatever
                    // FUN_020A5B64 returned.
                    uint addr2048 = (uint)(ctx.R13);
                    ctx.R2 = Memory.Read32(addr2048);
                    ctx.R3 = Memory.Read32(addr2048+0x4U);
                    ctx.R4 = Memory.Read32(addr2048+0x8U);
                    ctx.R5 = Memory.Read32(addr2048+0xcU);
                    ctx.R6 = Memory.Read32(addr2048+0x10U);
                    uint tmp2046 = Memory.Read32(addr2048+0x14U);
                    Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr2048, 6, false);
                    ctx.R13 = (uint)(addr2048+0x18U);
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp2046, (tmp2046&1)!=0);
                    // The same return-address check as the first POP. A match falls through to the
                    // CPSR update and returns normally.
                    if ((tmp2046 & 0xFFFFFFFEU) != r14backup) {
                        uint haltAddrOther = tmp2046 & 0xFFFFFFFEU;
                        if (haltAddrOther == 34276752U) goto L1;
                        else if (haltAddrOther == 34276776U) goto L3;
                        else if (haltAddrOther == 34276780U) goto L4;
                        else if (haltAddrOther == 34276790U) goto L6;
                        else if (haltAddrOther >= 34276726U && haltAddrOther < 34276816U) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B0574", 0x020B05B4, tmp2046);
                        uint tmp2050 = ctx.R14;
                        IndirectJump(ctx, tmp2046);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, tmp2050, r14backup);
                    }
                    // The Thumb bit in CPSR follows bit 0 of the popped pc.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20U)|((tmp2046 & 1U)<< 5), 0xFF);
                    return;
                }
                L6:;
                //0x020B05B6               LDR        r1,[sp, #0x4]
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B05A0U,5,true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B05C0U,1,true);
                // The object is reloaded from sp+4. Its word at offset 0x10 is a byte pointer, and
                // the byte at pointer + r4 becomes FUN_020A4490's second argument, with r5 as the
                // first.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13+0x4);
                //0x020B05B8               ADDS       r0,r5,#0x0
                {
                    uint __op1 = ctx.R5;
                    uint __op2 = 0x0U;
                    uint __lo = __op1 + __op2;
                    ctx.N = (int)__lo < 0;
                    ctx.Z = __lo == 0;
                    ctx.C = __lo < __op1;
                    ctx.V = (int)((__op1 ^ __lo) & (__op2 ^ __lo)) < 0;
                    ctx.R0 = __lo;
                }
                //0x020B05BA               LDR        r1,[r1, #0x10]
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1+0x10);
                //0x020B05BC               LDRB       r1,[r1, r4]
                ctx.R1 = Memory.Read8(ctx.R1+ctx.R4);
                //0x020B05BE               BL         FUN_020a4490
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A4490U, true);
                // LR is 0x020B05C2 with the Thumb bit set, the L7 resume address 34276802.
                ctx.R14 = 0x020B05C3U;
                PushActiveCall(34276802U);
                Funcs.FUN_020A4490(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34276802U)) return;
                L7:;
                //0x020B05C2               ADDS       r0,r6,#0x0
                Scheduler.Cycles += 1+LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B05C0U,2,true);
                {
                    {
                        // r0 = r6 = 1 is the byte path's result, replacing whatever FUN_020A4490
                        // returned.
                        uint __op1 = ctx.R6;
                        uint __op2 = 0x0U;
                        uint __lo = __op1 + __op2;
                        ctx.N = (int)__lo < 0;
                        ctx.Z = __lo == 0;
                        ctx.C = __lo < __op1;
                        ctx.V = (int)((__op1 ^ __lo) & (__op2 ^ __lo)) < 0;
                        ctx.R0 = __lo;
                    }
                    //0x020B05C4               POP        {r2-r6,pc}
                    uint addr2050 = (uint)(ctx.R13);
                    ctx.R2 = Memory.Read32(addr2050);
                    ctx.R3 = Memory.Read32(addr2050+0x4U);
                    ctx.R4 = Memory.Read32(addr2050+0x8U);
                    ctx.R5 = Memory.Read32(addr2050+0xcU);
                    ctx.R6 = Memory.Read32(addr2050+0x10U);
                    uint tmp2048 = Memory.Read32(addr2050+0x14U);
                    Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr2050, 6, false);
                    ctx.R13 = (uint)(addr2050+0x18U);
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp2048, (tmp2048&1)!=0);
                    // The same check as the other two POPs: in-routine label addresses jump back,
                    // other addresses inside the routine throw, and outside addresses are
                    // tail-jumped.
                    if ((tmp2048 & 0xFFFFFFFEU) != r14backup) {
                        uint haltAddrOther = tmp2048 & 0xFFFFFFFEU;
                        if (haltAddrOther == 34276752U) goto L1;
                        else if (haltAddrOther == 34276776U) goto L3;
                        else if (haltAddrOther == 34276780U) goto L4;
                        else if (haltAddrOther == 34276790U) goto L6;
                        else if (haltAddrOther >= 34276726U && haltAddrOther < 34276816U) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B0574", 0x020B05C4, tmp2048);
                        uint tmp2052 = ctx.R14;
                        IndirectJump(ctx, tmp2048);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, tmp2052, r14backup);
                    }
                    // CPSR bit 5 is again taken from bit 0 of the popped pc before the normal
                    // return.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20U)|((tmp2048 & 1U)<< 5), 0xFF);
                    return;
                }
            }
        }
    }
}
