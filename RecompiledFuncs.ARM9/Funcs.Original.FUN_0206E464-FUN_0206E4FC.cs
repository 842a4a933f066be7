/*
 * Three ARM9 guest routines, each keyed to a fixed guest address, run against a RecompContext
 * register file and the emulated Memory. Each one saves registers on the emulated stack through
 * ctx.R13, charges Scheduler.Cycles for fetches, jumps and memory traffic, and lets scheduled
 * events run before doing work. Calls to other guest routines are either direct or go through
 * function pointers read from memory and resolved by LookupFunc. Around each call,
 * PushActiveCall/PopActiveCall and the IsUnwinding check let execution stop and later re-enter at
 * the matching label through TakePendingResume. Returns pop the saved link value, check it against
 * the caller's LR, and copy its low bit into the CPSR Thumb bit.
 */
using LibRecomp;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Reads a pointer from offset 180 of the object in R0. When it is non-null, three signed
        /// halfwords from the block it points to, each scaled by 4096, go to FUN_01FF86B8. If the
        /// first word of that block is also non-zero, it then calls FUN_020018C0, writes two saved
        /// words and then 4096 to one fixed address, and finally calls the function at offset 36 of
        /// the table the object's first word points to. A null at either test skips straight to the
        /// epilogue.
        /// </summary>
        public static void FUN_0206E464(RecompContext ctx)
        {
            NoteEntry(0x206E464);
            // Caller's return address with the Thumb bit cleared; every return dispatch compares
            // the popped return address against it to tell a normal return from a redirected one.
            uint LR=(uint)ctx.R14 & 0xFFFFFFFEU;
            // When a resume is pending, each return point after a call is tried in turn, and a
            // match jumps straight to the code following that call, skipping the prologue. This
            // relies on ctx.R13 still addressing the frame built on the earlier pass.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                bool __resumed=false;
                if (!__resumed && LibRecomp.ARM9.Recomp.TakePendingResume(0x206E48E)) goto L0;
                if (!__resumed && LibRecomp.ARM9.Recomp.TakePendingResume(0x206E4AC)) goto L1;
                if (!__resumed && LibRecomp.ARM9.Recomp.TakePendingResume(0x206E4C4)) goto L2;
            }
            Scheduler.Cycles+=FetchCycles(0x206E460U, 6, true);
            NoteBlock(ctx, 0x206E464U);
            // Runs scheduled events once the cycle count reaches the next event deadline, before
            // any of this block's work.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x206E464U);
            // Pushes R1 to R5 and LR as six consecutive words below SP, with R1 at the lowest
            // address, then lowers SP by 24; the epilogue pops them in the same order.
            uint temp0 = ctx.R13;
            uint temp1 = (uint)(temp0 - 24);
            Memory.Write32(temp1, ctx.R1);
            Memory.Write32(temp1 + 4, ctx.R2);
            Memory.Write32(temp1 + 8, ctx.R3);
            Memory.Write32(temp1 + 12, ctx.R4);
            Memory.Write32(temp1 + 16, ctx.R5);
            Memory.Write32(temp1 + 20, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(temp1, 6, true);
            ctx.R13 = temp0 - 24;
            // R4 keeps the object pointer across the calls below, since R0 is reused for arguments
            // and results.
            ctx.R4 = ctx.R0;
            ctx.R0 = ctx.R0 + 180;
            ctx.R3 = Word(ctx.R0);
            // Flags as for comparing R3 with 0: C always ends true because every unsigned value is
            // at least 0 and V always ends false, so only Z decides the branch.
            uint temp2 = (uint)ctx.R3;
            {
                uint temp3 = 0;
                uint result = (uint)(temp2 - temp3);
                ctx.N = (((int)result) < 0);
                ctx.Z = (result == 0);
                ctx.C = (temp2 >= temp3);
                ctx.V = ((((int)(temp2 ^ temp3)) & (((int)(temp2 ^ ((uint)result)))))<0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles+=JumpCycles(0x206E4C4, true);
                goto L2;
            }
            Scheduler.Cycles+=FetchCycles(0x206E460U, 8, true)+FetchCycles(0x206E480U, 7, true);
            ctx.R0 = 14;
            // Signed halfword at offset 14 of the pointed-to block, shifted left 12, which
            // multiplies it by 4096: a value of -3 becomes -12288.
            ctx.R0 = SignedHalfword((uint)(ctx.R3 + ctx.R0));
            ctx.R2 = 10;
            ctx.R5 = 12;
            ctx.R0 = ctx.R0 << 12;
            // Stored at [SP], the slot holding the pushed R1, so it serves as the stack argument
            // of the call; the epilogue pops this slot into R1, so on this path R1 on return is
            // this scaled value.
            Memory.Write32(ctx.R13, (uint)ctx.R0);
            ctx.R2 = SignedHalfword((uint)(ctx.R3 + ctx.R2));
            ctx.R3 = SignedHalfword((uint)(ctx.R3 + ctx.R5));
            // Arguments for FUN_01FF86B8: R0 is the caller's original R1, R1 the object address
            // plus 132, and R2 and R3 the offset-10 and offset-12 halfwords scaled by 4096.
            ctx.R0 = ctx.R1;
            ctx.R1 = ctx.R4;
            uint temp4 = (uint)ctx.R1;
            uint temp5 = 132;
            uint result0 = (uint)(temp4 + temp5);
            // Only V is updated by this add; N, Z and C are set just below from the shift of R3.
            ctx.V = ((((int)(temp4 ^ result0)) & (((int)(temp5 ^ ((uint)result0)))))<0);
            ctx.R1 = result0;
            ctx.R2 = ctx.R2 << 12;
            uint temp6 = ctx.R3 << 12;
            ctx.N = ((((int)temp6))<0);
            ctx.Z = ((((int)temp6))==0);
            // C takes bit 20 of R3, the last bit shifted out by a left shift of 12.
            ctx.C = ((ctx.R3 & 0x100000)!=0);
            ctx.R3 = temp6;
            Scheduler.Cycles+=2;
            // Return address with bit 0 set, one past the resume point 0x206E48E, so a return
            // through it stays in Thumb state.
            ctx.R14 = 0x206E48F;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x206E48E);
            FUN_01FF86B8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee left the emulator unwinding and execution cannot continue at this
            // return point, the routine returns at once, leaving its stack frame for a later
            // resume through L0.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x206E48E)) return;
        L0:
            Scheduler.Cycles+=FetchCycles(0x206E480U, 6, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 180;
            // Second load: R0 becomes the first word of the block the offset-180 pointer
            // addresses; zero skips the remaining calls.
            ctx.R0 = Word(ctx.R0);
            ctx.R0 = Word(ctx.R0);
            uint temp7 = (uint)ctx.R0;
            {
                uint temp8 = 0;
                uint result1 = (uint)(temp7 - temp8);
                ctx.N = (((int)result1) < 0);
                ctx.Z = (result1 == 0);
                ctx.C = (temp7 >= temp8);
                ctx.V = ((((int)(temp7 ^ temp8)) & (((int)(temp7 ^ ((uint)result1)))))<0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles+=JumpCycles(0x206E4C4, true);
                goto L2;
            }
            Scheduler.Cycles+=FetchCycles(0x206E480U, 3, true)+FetchCycles(0x206E4A0U, 6, true);
            Scheduler.Cycles += ReadWordCycles(0x206E4C8);
            // Words at offsets 8 and 12 from this fixed address go into the stack slots that held
            // the saved R2 and R3, so they survive the next call and are popped into R2 and R3 on
            // return.
            ctx.R0 = 34491664;
            ctx.R1 = Word((uint)(ctx.R0 + 8));
            ctx.R0 = Word((uint)(ctx.R0 + 12));
            Memory.Write32((uint)(ctx.R13 + 4), (uint)ctx.R1);
            Memory.Write32((uint)(ctx.R13 + 8), (uint)ctx.R0);
            // R0 for FUN_020018C0 is the object address plus 132, the same address passed as R1 to
            // the first call.
            ctx.R0 = ctx.R4;
            uint temp9 = (uint)ctx.R0;
            uint temp10 = 132;
            uint result2 = (uint)(temp9 + temp10);
            ctx.N = (((int)result2) < 0);
            ctx.Z = (result2 == 0);
            ctx.C = (result2 < temp9);
            ctx.V = ((((int)(temp9 ^ result2)) & (((int)(temp10 ^ ((uint)result2)))))<0);
            ctx.R0 = result2;
            Scheduler.Cycles+=JumpCycles(0x20018C0, true);
            ctx.R14 = 0x206E4AD;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x206E4AC);
            FUN_020018C0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x206E4AC)) return;
        L1:
            Scheduler.Cycles+=FetchCycles(0x206E4A0U, 10, true)+FetchCycles(0x206E4C0U, 2, true);
            // Writes the two saved words and then 4096 to the same fixed address, in that order;
            // 67109996 shifted right by 14 is 4096, so the third value comes from the address
            // constant itself.
            ctx.R0 = Word((uint)(ctx.R13 + 4));
            Scheduler.Cycles += ReadWordCycles(0x206E4CC);
            ctx.R1 = 67109996;
            Memory.Write32(ctx.R1, (uint)ctx.R0);
            ctx.R0 = Word((uint)(ctx.R13 + 8));
            Memory.Write32(ctx.R1, (uint)ctx.R0);
            ctx.R0 = ctx.R1 >> 14;
            Memory.Write32(ctx.R1, (uint)ctx.R0);
            // Adding 0 copies R4 into R0 with C and V always false; N and Z then come from moving
            // 0 into R1, leaving N false and Z true.
            uint temp11 = (uint)ctx.R4;
            uint temp12 = 0;
            uint result3 = (uint)(temp11 + temp12);
            ctx.C = (result3 < temp11);
            ctx.V = ((((int)(temp11 ^ result3)) & (((int)(temp12 ^ ((uint)result3)))))<0);
            ctx.R0 = result3;
            // Indirect call: R2 becomes the object's first word, then the word at offset 36 of
            // what that addresses. R0 is the object and R1 is 0, and LookupFunc maps the target
            // address to a callable routine.
            ctx.R2 = Word((uint)ctx.R0);
            uint temp13 = 0;
            ctx.N = ((((int)temp13))<0);
            ctx.Z = ((((int)temp13))==0);
            ctx.R1 = temp13;
            ctx.R2 = Word((uint)(ctx.R2 + 36));
            uint temp14 = (uint)ctx.R2;
            ctx.R14 = 0x206E4C5;
            Scheduler.Cycles+=JumpCycles(temp14, ((temp14 & 1)!=0));
            ctx.R14 = 0x206E4C5;
            LibRecomp.ARM9.Recomp.LookupFunc(temp14)(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x206E4C4)) return;
        L2:
            uint temp17;
            // Epilogue: pops the six words pushed at entry. The loop repeats only when the popped
            // return address is 0x206E4C4 itself, which re-runs the pop with the next frame.
            while (true)
            {
                Scheduler.Cycles+=1+FetchCycles(0x206E4C0U, 1, true);
                uint temp15 = (uint)ctx.R13;
                uint temp16 = temp15;
                ctx.R1 = Memory.Read32(temp16);
                ctx.R2 = Memory.Read32(temp16 + 4);
                ctx.R3 = Memory.Read32(temp16 + 8);
                ctx.R4 = Memory.Read32(temp16 + 12);
                ctx.R5 = Memory.Read32(temp16 + 16);
                temp17 = Memory.Read32(temp16 + 20);
                Scheduler.Cycles-=SequentialSaving(temp16, 6, false);
                ctx.R13 = temp15 + 24;
                // Return dispatch: an address equal to the caller's LR is a normal return, and
                // 0x206E4C4 repeats the pop. Any other address from 0x206E466 through 0x206E4CF,
                // found by the unsigned range test, raises JumpError; anything else is an indirect
                // jump followed by TailJump.
                Scheduler.Cycles+=JumpCycles(temp17, ((temp17 & 1)!=0));{uint __t=temp17&0xFFFFFFFEU;if(__t!=LR){if(__t==0x206E4C4U)continue;if(__t-0x206E466U<106U)throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206E464",0x206E4C4U,temp17);uint __lr=(uint)ctx.R14;LibRecomp.ARM9.Recomp.IndirectJump(ctx,temp17);LibRecomp.ARM9.Recomp.TailJump(ctx,__lr,LR);}}
                break;
            }
            // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit.
            ctx.WriteCPSR((ctx.CPSR&~0x00000020U)|((uint)(temp17 & 1) << 5), 0xFF);
        }
        /// <summary>
        /// Returns in R0 a value chosen by two flag bits in the halfword at offset 3740 of the
        /// object in R0. With bit 3 set, it is the result of a call through offset 92 of the table
        /// addressed by the first word of the pointer stored at offset 168. Otherwise, with bit 0
        /// set, it is the word at offset 96; otherwise it is 0.
        /// </summary>
        public static void FUN_0206E4D0(RecompContext ctx)
        {
            NoteEntry(0x206E4D0);
            uint LR=(uint)ctx.R14 & 0xFFFFFFFEU;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                bool __resumed=false;
                if (!__resumed && LibRecomp.ARM9.Recomp.TakePendingResume(0x206E4E6)) goto L0;
                if (!__resumed && LibRecomp.ARM9.Recomp.TakePendingResume(0x206E4E8)) goto L1;
                if (!__resumed && LibRecomp.ARM9.Recomp.TakePendingResume(0x206E4F4)) goto L2;
                if (!__resumed && LibRecomp.ARM9.Recomp.TakePendingResume(0x206E4F6)) goto L3;
            }
            Scheduler.Cycles+=FetchCycles(0x206E4C0U, 6, true);
            NoteBlock(ctx, 0x206E4D0U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x206E4D0U);
            uint temp0 = ctx.R13;
            uint temp1 = (uint)(temp0 - 8);
            Memory.Write32(temp1, ctx.R3);
            Memory.Write32(temp1 + 4, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(temp1, 2, true);
            ctx.R13 = temp0 - 8;
            Scheduler.Cycles += ReadWordCycles(0x206E4F8);
            ctx.R1 = 3740;
            // Example: a halfword of 0x0009 has bits 3 and 0 set, so the call path is taken;
            // 0x0001 reaches the bit-0 test instead.
            ctx.R1 = Halfword((uint)(ctx.R0 + ctx.R1));
            // Shifting left 28 then right 31 isolates bit 3: for 0x0008, R2 becomes 1.
            ctx.R2 = ctx.R1 << 28;
            uint temp2 = (uint)(((uint)ctx.R2 >> 31));
            ctx.Z = ((((int)temp2))==0);
            ctx.R2 = temp2;
            if (ctx.Z)
            {
                Scheduler.Cycles+=JumpCycles(0x206E4E8, true);
                goto L1;
            }
            Scheduler.Cycles+=FetchCycles(0x206E4C0U, 2, true)+FetchCycles(0x206E4E0U, 3, true);
            // R0 becomes the pointer stored at offset 168 and is passed to the callee as R0; the
            // target comes from offset 92 of the table its first word addresses.
            uint temp3 = (uint)ctx.R0;
            uint temp4 = 168;
            uint result0 = (uint)(temp3 + temp4);
            ctx.N = (((int)result0) < 0);
            ctx.Z = (result0 == 0);
            ctx.C = (result0 < temp3);
            ctx.V = ((((int)(temp3 ^ result0)) & (((int)(temp4 ^ ((uint)result0)))))<0);
            ctx.R0 = result0;
            ctx.R0 = Word(((uint)ctx.R0));
            ctx.R1 = Word((uint)ctx.R0);
            ctx.R1 = Word((uint)(ctx.R1 + 92));
            uint temp5 = (uint)ctx.R1;
            ctx.R14 = 0x206E4E7;
            Scheduler.Cycles+=JumpCycles(temp5, ((temp5 & 1)!=0));
            ctx.R14 = 0x206E4E7;
            LibRecomp.ARM9.Recomp.LookupFunc(temp5)(ctx);
            // Return point: R0 holds the callee's result, which this routine returns unchanged.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x206E4E6)) return;
        L0:
            Scheduler.Cycles+=1+FetchCycles(0x206E4E0U, 1, true);
            // Pops R3 and the return address from the two-word frame.
            uint temp6 = (uint)ctx.R13;
            uint temp7 = temp6;
            ctx.R3 = Memory.Read32(temp7);
            uint temp8 = Memory.Read32(temp7 + 4);
            Scheduler.Cycles-=SequentialSaving(temp7, 2, false);
            ctx.R13 = temp6 + 8;
            // Return dispatch over 0x206E4D2 through 0x206E4FB: known labels jump back into this
            // routine, other addresses in that range raise JumpError, and outside addresses go
            // through IndirectJump and TailJump.
            Scheduler.Cycles+=JumpCycles(temp8, ((temp8 & 1)!=0));{uint __t=temp8&0xFFFFFFFEU;if(__t!=LR){if(__t==0x206E4E6U)goto L0;if(__t==0x206E4E8U)goto L1;if(__t==0x206E4F4U)goto L2;if(__t==0x206E4F6U)goto L3;if(__t-0x206E4D2U<42U)throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206E4D0",0x206E4E6U,temp8);uint __lr=(uint)ctx.R14;LibRecomp.ARM9.Recomp.IndirectJump(ctx,temp8);LibRecomp.ARM9.Recomp.TailJump(ctx,__lr,LR);}}
            ctx.WriteCPSR((ctx.CPSR&~0x00000020U)|((uint)(temp8 & 1) << 5), 0xFF);
            return;
        L1:
            Scheduler.Cycles+=FetchCycles(0x206E4E0U, 3, true);
            // R1 still holds the entry halfword and R0 the object pointer, since the bit-3 test
            // branched before either changed; shifting left then right by 31 isolates bit 0.
            ctx.R1 = ctx.R1 << 31;
            uint temp9 = (uint)(((uint)ctx.R1 >> 31));
            ctx.Z = ((((int)temp9))==0);
            // Always false: after the left shift only bit 31 can be set, so bit 30 is 0.
            ctx.C = ((ctx.R1 & 0x40000000)!=0);
            ctx.R1 = temp9;
            if (ctx.Z)
            {
                Scheduler.Cycles+=JumpCycles(0x206E4F4, true);
                goto L2;
            }
            Scheduler.Cycles+=FetchCycles(0x206E4E0U, 3, true);
            // A non-zero word at offset 96 is returned as is; zero falls into L2, which also
            // yields 0.
            ctx.R0 = Word((uint)(ctx.R0 + 96));
            uint temp10 = (uint)ctx.R0;
            uint temp11 = 0;
            uint result1 = (uint)(temp10 - temp11);
            ctx.N = (((int)result1) < 0);
            ctx.Z = (result1 == 0);
            ctx.C = (temp10 >= temp11);
            ctx.V = ((((int)(temp10 ^ temp11)) & (((int)(temp10 ^ ((uint)result1)))))<0);
            if (!ctx.Z)
            {
                Scheduler.Cycles+=JumpCycles(0x206E4F6, true);
                goto L3;
            }
        L2:
            Scheduler.Cycles+=FetchCycles(0x206E4E0U, 1, true);
            // Result 0 when neither flag bit supplies a value.
            uint temp12 = 0;
            ctx.N = ((((int)temp12))<0);
            ctx.Z = ((((int)temp12))==0);
            ctx.R0 = temp12;
        L3:
            uint temp15;
            while (true)
            {
                Scheduler.Cycles+=1+FetchCycles(0x206E4E0U, 1, true);
                uint temp13 = (uint)ctx.R13;
                uint temp14 = temp13;
                ctx.R3 = Memory.Read32(temp14);
                temp15 = Memory.Read32(temp14 + 4);
                Scheduler.Cycles-=SequentialSaving(temp14, 2, false);
                ctx.R13 = temp13 + 8;
                // A return to 0x206E4F6 repeats this pop, and the other labels re-enter their
                // blocks.
                Scheduler.Cycles+=JumpCycles(temp15, ((temp15 & 1)!=0));{uint __t=temp15&0xFFFFFFFEU;if(__t!=LR){if(__t==0x206E4E6U)goto L0;if(__t==0x206E4E8U)goto L1;if(__t==0x206E4F4U)goto L2;if(__t==0x206E4F6U)continue;if(__t-0x206E4D2U<42U)throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206E4D0",0x206E4F6U,temp15);uint __lr=(uint)ctx.R14;LibRecomp.ARM9.Recomp.IndirectJump(ctx,temp15);LibRecomp.ARM9.Recomp.TailJump(ctx,__lr,LR);}}
                break;
            }
            ctx.WriteCPSR((ctx.CPSR&~0x00000020U)|((uint)(temp15 & 1) << 5), 0xFF);
        }
        /// <summary>
        /// If bit 0 of the halfword at offset 192 is set and the word at offset 96 is non-zero,
        /// calls FUN_01FF877C and returns the object address plus 100 in R0; otherwise it returns
        /// 0.
        /// </summary>
        public static void FUN_0206E4FC(RecompContext ctx)
        {
            NoteEntry(0x206E4FC);
            uint LR=(uint)ctx.R14 & 0xFFFFFFFEU;
            // Holds the popped return address from whichever exit runs, for the shared CPSR update
            // at Epilogue.
            uint __ret;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                bool __resumed=false;
                if (!__resumed && LibRecomp.ARM9.Recomp.TakePendingResume(0x206E522)) goto L0;
                if (!__resumed && LibRecomp.ARM9.Recomp.TakePendingResume(0x206E528)) goto L1;
            }
            Scheduler.Cycles+=FetchCycles(0x206E4E0U, 2, true)+FetchCycles(0x206E500U, 5, true);
            NoteBlock(ctx, 0x206E4FCU);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x206E4FCU);
            uint temp0 = ctx.R13;
            uint temp1 = (uint)(temp0 - 16);
            Memory.Write32(temp1, ctx.R2);
            Memory.Write32(temp1 + 4, ctx.R3);
            Memory.Write32(temp1 + 8, ctx.R4);
            Memory.Write32(temp1 + 12, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(temp1, 4, true);
            ctx.R13 = temp0 - 16;
            ctx.R4 = ctx.R0;
            // Only V is set by this add; the shifts that follow replace Z and C.
            uint temp2 = (uint)ctx.R0;
            uint temp3 = 192;
            uint result0 = (uint)(temp2 + temp3);
            ctx.V = ((((int)(temp2 ^ result0)) & (((int)(temp3 ^ ((uint)result0)))))<0);
            ctx.R0 = result0;
            ctx.R0 = Halfword(((uint)ctx.R0));
            ctx.R0 = ctx.R0 << 31;
            // Example: a halfword of 0x0003 keeps bit 0, giving R0 = 1 with Z clear, so the
            // routine continues; 0x0002 gives 0 and the routine returns 0.
            uint temp4 = (uint)(((uint)ctx.R0 >> 31));
            ctx.Z = ((((int)temp4))==0);
            ctx.C = ((ctx.R0 & 0x40000000)!=0);
            ctx.R0 = temp4;
            if (ctx.Z)
            {
                Scheduler.Cycles+=JumpCycles(0x206E528, true);
                goto L1;
            }
            Scheduler.Cycles+=FetchCycles(0x206E500U, 3, true);
            // This non-zero word stays in R0 as the first argument to FUN_01FF877C.
            ctx.R0 = Word((uint)(ctx.R4 + 96));
            uint temp5 = (uint)ctx.R0;
            uint temp6 = 0;
            uint result1 = (uint)(temp5 - temp6);
            ctx.Z = (result1 == 0);
            ctx.C = (temp5 >= temp6);
            ctx.V = ((((int)(temp5 ^ temp6)) & (((int)(temp5 ^ ((uint)result1)))))<0);
            if (ctx.Z)
            {
                Scheduler.Cycles+=JumpCycles(0x206E528, true);
                goto L1;
            }
            Scheduler.Cycles+=FetchCycles(0x206E500U, 8, true)+FetchCycles(0x206E520U, 1, true);
            // Arguments: R0 is the word at offset 96, R1 the object address plus 100, and R2 and
            // R3 both 0xFFFFF000 (-4096 as a signed value). The value 4096 is stored at [SP], the
            // slot that held the saved R2.
            ctx.R1 = 1;
            ctx.R1 = ctx.R1 << 12;
            Scheduler.Cycles += ReadWordCycles(0x206E52C);
            ctx.R2 = 4294963200;
            Memory.Write32(ctx.R13, (uint)ctx.R1);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 100;
            // Adding 0 copies R2 into R3, leaving N true, Z false, and C and V false.
            uint temp7 = (uint)ctx.R2;
            uint temp8 = 0;
            uint result2 = (uint)(temp7 + temp8);
            ctx.N = (((int)result2) < 0);
            ctx.Z = (result2 == 0);
            ctx.C = (result2 < temp7);
            ctx.V = ((((int)(temp7 ^ result2)) & (((int)(temp8 ^ ((uint)result2)))))<0);
            ctx.R3 = result2;
            Scheduler.Cycles+=2;
            ctx.R14 = 0x206E523;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x206E522);
            FUN_01FF877C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x206E522)) return;
        L0:
            Scheduler.Cycles+=1+FetchCycles(0x206E520U, 3, true);
            // R4 still holds the object pointer, so R0 returns as the object address plus 100.
            ctx.R4 = ctx.R4 + 100;
            uint temp9 = (uint)ctx.R4;
            uint temp10 = 0;
            uint result3 = (uint)(temp9 + temp10);
            ctx.N = (((int)result3) < 0);
            ctx.Z = (result3 == 0);
            ctx.C = (result3 < temp9);
            ctx.V = ((((int)(temp9 ^ result3)) & (((int)(temp10 ^ ((uint)result3)))))<0);
            ctx.R0 = result3;
            // Pops R2, R3, R4 and the return address; R2 comes back as 4096 because the call's
            // stack argument replaced that slot.
            uint temp11 = (uint)ctx.R13;
            uint temp12 = temp11;
            ctx.R2 = Memory.Read32(temp12);
            ctx.R3 = Memory.Read32(temp12 + 4);
            ctx.R4 = Memory.Read32(temp12 + 8);
            uint temp13 = Memory.Read32(temp12 + 12);
            __ret = temp13;
            Scheduler.Cycles-=SequentialSaving(temp12, 4, false);
            ctx.R13 = temp11 + 16;
            // The range test covers 0x206E4FE through 0x206E52F, and 0x206E528 is the only label
            // reached this way; a normal return goes to Epilogue.
            Scheduler.Cycles+=JumpCycles(temp13, ((temp13 & 1)!=0));{uint __t=temp13&0xFFFFFFFEU;if(__t!=LR){if(__t==0x206E528U)goto L1;if(__t-0x206E4FEU<50U)throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206E4FC",0x206E526U,temp13);uint __lr=(uint)ctx.R14;LibRecomp.ARM9.Recomp.IndirectJump(ctx,temp13);LibRecomp.ARM9.Recomp.TailJump(ctx,__lr,LR);}}
            goto Epilogue;
        L1:
            while (true)
            {
                // Returns 0: clears R0 and pops the same four-word frame.
                Scheduler.Cycles+=1+FetchCycles(0x206E520U, 2, true);
                uint temp14 = 0;
                ctx.N = (((int)temp14) < 0);
                ctx.Z = (temp14 == 0);
                ctx.R0 = temp14;
                uint temp15 = (uint)ctx.R13;
                uint temp16 = temp15;
                ctx.R2 = Memory.Read32(temp16);
                ctx.R3 = Memory.Read32(temp16 + 4);
                ctx.R4 = Memory.Read32(temp16 + 8);
                uint temp17 = Memory.Read32(temp16 + 12);
                __ret = temp17;
                Scheduler.Cycles-=SequentialSaving(temp16, 4, false);
                ctx.R13 = temp15 + 16;
                Scheduler.Cycles+=JumpCycles(temp17, ((temp17 & 1)!=0));{uint __t=temp17&0xFFFFFFFEU;if(__t!=LR){if(__t==0x206E528U)continue;if(__t-0x206E4FEU<50U)throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206E4FC",0x206E52AU,temp17);uint __lr=(uint)ctx.R14;LibRecomp.ARM9.Recomp.IndirectJump(ctx,temp17);LibRecomp.ARM9.Recomp.TailJump(ctx,__lr,LR);}}
                break;
            }
        // Both exits meet here so the Thumb bit is set from bit 0 of the popped return address.
        Epilogue:
            ctx.WriteCPSR((ctx.CPSR&~0x00000020U)|((uint)(__ret & 1) << 5), 0xFF);
        }
    }
}
