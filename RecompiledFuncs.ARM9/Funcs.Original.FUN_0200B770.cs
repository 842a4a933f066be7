/*
 * Runs a guest routine against the emulated CPU state in ctx, keeping its stack frame, flags and
 * cycle count up to date. It saves r3–r7 and LR, keeps its two arguments in r6 and r5, then calls
 * FUN_0200AC9C and FUN_0200ACE8; a nonzero result from the second is returned as is. Otherwise it
 * reads a halfword through a pointer at offset 4 of the first call's result. By that value and by
 * r5 it returns 6 or 7, or calls FUN_0200AB88 and FUN_0200ABE0 and returns the last call's nonzero
 * result or 2. Labels after each call let an unwound run resume partway through, and each of the
 * four exits pops the saved LR and either returns, jumps to a label inside the function, or hands
 * off to an outside target.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// All inputs and outputs pass through ctx. On entry r0 and r1 are the arguments, and
            /// on exit r0 holds the result. r3–r7 come back as they were on entry because the
            /// prologue saves them and each exit restores them.
            /// </summary>
            public static void FUN_0200B770(RecompContext ctx)
            {
                Recomp.NoteEntry(33601392U);
                // This is the caller's return address with bit 0 cleared. It is captured now
                // because R14 is overwritten before each call, and every exit compares the popped
                // LR against it to tell a plain return from any other jump.
                uint returnAddress=ctx.R14&~1U;
                // When an unwound call chain is being restarted, control jumps straight to the
                // label matching the pending address instead of rerunning the prologue. For
                // example, 33601404 is 0x200B77C, so a pending resume there continues at L_200B77C
                // with the registers and stack that ctx already holds.
                if(Recomp.HasPendingResume)
                {
                    if(Recomp.TakePendingResume(33601404U))
                        goto L_200B77C;
                    if(Recomp.TakePendingResume(33601426U))
                        goto L_200B792;
                    if(Recomp.TakePendingResume(33601442U))
                        goto L_200B7A2;
                    if(Recomp.TakePendingResume(33601450U))
                        goto L_200B7AA;
                    if(Recomp.TakePendingResume(33601456U))
                        goto L_200B7B0;
                    if(Recomp.TakePendingResume(33601466U))
                        goto L_200B7BA;
                    if(Recomp.TakePendingResume(33601484U))
                        goto L_200B7CC;
                    if(Recomp.TakePendingResume(33601494U))
                        goto L_200B7D6;
                    if(Recomp.TakePendingResume(33601502U))
                        goto L_200B7DE;
                    if(Recomp.TakePendingResume(33601514U))
                        goto L_200B7EA;
                    if(Recomp.TakePendingResume(33601520U))
                        goto L_200B7F0;
                }
                // The cost of the first block is charged before it runs. If that reaches the
                // scheduler's next event, events are handled first, using this function's entry
                // address.
                Scheduler.Cycles += CPUTiming.FetchCycles(33601376U, 6, true);
                Recomp.NoteBlock(ctx, 33601392U);
                if(Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33601392U);
                {
                    // Pushes r3–r7 and LR as six words below SP, with the lowest register at the
                    // lowest address, then lowers SP by 24. All four exits read back this same
                    // layout.
                    uint r13=ctx.R13;
                    uint addr=r13-24U;
                    Memory.Write32(addr,ctx.R3);
                    Memory.Write32(addr+4U,ctx.R4);
                    Memory.Write32(addr+8U,ctx.R5);
                    Memory.Write32(addr+12U,ctx.R6);
                    Memory.Write32(addr+16U,ctx.R7);
                    Memory.Write32(addr+20U,ctx.R14);
                    Scheduler.Cycles-=CPUTiming.SequentialSaving(addr,6,true);
                    ctx.R13=r13-24U;
                }
                // Reserves two more words at the bottom of the frame. They carry the fifth and
                // sixth arguments for FUN_0200ACE8 and are released by the add of 8 on each exit.
                ctx.R13=ctx.R13-8U;
                // ARM mov r6, r0
                ctx.R6=ctx.R0;
                // ARM adds r5, r1, #0
                {
                    uint rn=ctx.R1;
                    uint _sfsub;
                    uint _sfres;
                    _sfsub=0U;
                    _sfres=rn+_sfsub;
                    ctx.N=(int)_sfres<0;
                    ctx.Z=_sfres==0;
                    ctx.C=_sfres<rn;
                    ctx.V=(int)((rn^_sfres)&(_sfsub^_sfres))<0;
                    ctx.R5=_sfres;
                }
                // The cost of the branch to the callee is charged before the call is made, as at
                // each later call.
                Scheduler.Cycles+=CPUTiming.JumpCycles(33598620U,true);
                // Call FUN_0200AC9C
                ctx.R14=33601405U;
                // LR is set to the call site with bit 0 set (33601404 | 1 = 33601405). The call
                // site is pushed as the active call so an unwind can find where to resume, and the
                // same pattern repeats at each of the four calls.
                Recomp.PushActiveCall(33601404U);
                Funcs.FUN_0200AC9C(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and it cannot resume at this call site, the function
                // leaves at once without running the rest. A successful resume simply falls
                // through to the next label.
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(33601404U))
                    return;
L_200B77C:
                Scheduler.Cycles+=CPUTiming.FetchCycles(33601376U,2,true)+CPUTiming.FetchCycles(33601408U,9,true);
                // ARM adds r4, r0, #0
                {
                    // r4 keeps the result of FUN_0200AC9C, which later serves as a base pointer:
                    // the word at r4+4 is read on two separate paths.
                    uint rn=ctx.R0;
                    uint _sfsub;
                    uint _sfres;
                    _sfsub=0U;
                    _sfres=rn+_sfsub;
                    ctx.C=_sfres<rn;
                    ctx.V=(int)((rn^_sfres)&(_sfsub^_sfres))<0;
                    ctx.R4=_sfres;
                }
                // ARM mov r0, #10
                ctx.R0=10U;
                // ARM str r0, [sp, #0]
                Memory.Write32(ctx.R13,ctx.R0);
                // ARM mov r0, #11
                ctx.R0=11U;
                // ARM str r0, [sp, #4]
                Memory.Write32(ctx.R13+4U,ctx.R0);
                // ARM mov r0, #5
                ctx.R0=5U;
                // ARM mov r1, #7
                ctx.R1=7U;
                // ARM mov r2, #9
                ctx.R2=9U;
                // ARM movs r3, #8
                {
                    // Sets up the arguments for FUN_0200ACE8. r0–r3 get 5, 7, 9 and 8, and the two
                    // reserved stack words at [sp] and [sp+4] already hold 10 and 11.
                    const uint _sfsrc=8U;
                    ctx.N=(int)_sfsrc<0;
                    ctx.Z=_sfsrc==0;
                    ctx.R3=_sfsrc;
                }
                Scheduler.Cycles+=CPUTiming.JumpCycles(33598696U,true);
                // Call FUN_0200ACE8
                ctx.R14=33601427U;
                Recomp.PushActiveCall(33601426U);
                Funcs.FUN_0200ACE8(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(33601426U))
                    return;
L_200B792:
                Scheduler.Cycles+=CPUTiming.FetchCycles(33601408U,2,true);
                // ARM cmp r0, #0
                {
                    // A nonzero result from FUN_0200ACE8 skips everything else and becomes this
                    // function's return value, because the exit at L_200B7F0 leaves r0 untouched.
                    uint _sfsub;
                    uint _sfres;
                    _sfsub=0U;
                    _sfres=ctx.R0-_sfsub;
                    ctx.N=(int)_sfres<0;
                    ctx.Z=_sfres==0;
                    ctx.C=ctx.R0>=_sfsub;
                    ctx.V=(int)((ctx.R0^_sfsub)&(ctx.R0^_sfres))<0;
                }
                // ARM bne #0x200b7f0
                if(!ctx.Z)
                {
                    Scheduler.Cycles+=CPUTiming.JumpCycles(33601520U,true);
                    goto L_200B7F0;
                }
                // Loads the pointer stored at offset 4 of the first call's result into r1, then
                // the halfword it points to. r1 must stay intact because the L_200B7B0 path adds
                // 0x182 to it.
                Scheduler.Cycles+=CPUTiming.FetchCycles(33601408U,4,true);
                // ARM ldr r1, [r4, #4]
                ctx.R1=Loads.Word(ctx.R4+4U);
                // ARM ldrh r0, [r1]
                ctx.R0=Loads.Halfword(ctx.R1);
                // ARM cmp r0, #7
                {
                    // Only Z is computed for these two compares, since the branches that follow
                    // test only Z. A halfword of 7 or 9 leads to the r5 range check at L_200B7A2,
                    // and any other value goes to L_200B7CC.
                    uint rn=ctx.R0;
                    uint _sfsub;
                    uint _sfres;
                    _sfsub=7U;
                    _sfres=rn-_sfsub;
                    ctx.Z=_sfres==0;
                }
                // ARM beq #0x200b7a2
                if(ctx.Z)
                {
                    // A match with 7 skips the compare with 9 and goes straight to L_200B7A2.
                    Scheduler.Cycles+=CPUTiming.JumpCycles(33601442U,true);
                }
                else
                {
                    Scheduler.Cycles+=CPUTiming.FetchCycles(33601408U,1,true)+CPUTiming.FetchCycles(33601440U,1,true);
                    // ARM cmp r0, #9
                    {
                        uint rn=ctx.R0;
                        uint _sfsub;
                        uint _sfres;
                        _sfsub=9U;
                        _sfres=rn-_sfsub;
                        ctx.Z=_sfres==0;
                    }
                    // ARM bne #0x200b7cc
                    if(!ctx.Z)
                    {
                        Scheduler.Cycles+=CPUTiming.JumpCycles(33601484U,true);
                        goto L_200B7CC;
                    }
                }
// Accepts r5 only from 1 to 15. blo sends 0 to the exit returning 6, bls sends 1..15 to L_200B7B0,
// and anything above 15 falls through to the same exit returning 6. For example, r5 = 16 gives C
// set and Z clear, so it falls through.
L_200B7A2:
                Scheduler.Cycles+=CPUTiming.FetchCycles(33601440U,2,true);
                // ARM cmp r5, #1
                {
                    uint _sfsub;
                    uint _sfres;
                    _sfsub=1U;
                    _sfres=ctx.R5-_sfsub;
                    ctx.C=ctx.R5>=_sfsub;
                    ctx.V=(int)((ctx.R5^_sfsub)&(ctx.R5^_sfres))<0;
                }
                // ARM blo #0x200b7aa
                if(!ctx.C)
                {
                    Scheduler.Cycles+=CPUTiming.JumpCycles(33601450U,true);
                }
                else
                {
                    Scheduler.Cycles+=CPUTiming.FetchCycles(33601440U,2,true);
                    // ARM cmp r5, #0xf
                    {
                        uint _sfsub;
                        uint _sfres;
                        _sfsub=15U;
                        _sfres=ctx.R5-_sfsub;
                        ctx.Z=_sfres==0;
                        ctx.C=ctx.R5>=_sfsub;
                        ctx.V=(int)((ctx.R5^_sfsub)&(ctx.R5^_sfres))<0;
                    }
                    // ARM bls #0x200b7b0
                    if((!ctx.C||ctx.Z))
                    {
                        Scheduler.Cycles+=CPUTiming.JumpCycles(33601456U,true);
                        goto L_200B7B0;
                    }
                }
// Exit returning 6. It drops the two reserved words, then pops the saved registers and LR.
L_200B7AA:
                Scheduler.Cycles+=1+CPUTiming.FetchCycles(33601440U,3,true);
                // ARM add sp, sp, #8
                ctx.R13=ctx.R13+8U;
                // ARM movs r0, #6
                {
                    const uint _sfsrc=6U;
                    ctx.N=(int)_sfsrc<0;
                    ctx.Z=_sfsrc==0;
                    ctx.R0=_sfsrc;
                }
                // ARM ldmia sp!, {r3, r4, r5, r6, r7, lr}
                {
                    // Restores r3–r7 and reads the saved LR into _t, leaving SP 24 higher, back at
                    // its value on entry.
                    uint _addr=ctx.R13;
                    uint _base=_addr;
                    ctx.R3=Memory.Read32(_addr+0U);
                    ctx.R4=Memory.Read32(_addr+4U);
                    ctx.R5=Memory.Read32(_addr+8U);
                    ctx.R6=Memory.Read32(_addr+12U);
                    ctx.R7=Memory.Read32(_addr+16U);
                    {
                        uint _t=Memory.Read32(_addr+20U);
                        Scheduler.Cycles-=CPUTiming.SequentialSaving(_base,6,false);
                        ctx.R13=_addr+24U;
                        Scheduler.Cycles+=CPUTiming.JumpCycles(_t,(_t&1)!=0);
                        // When the popped LR equals the caller's return address, this is a plain
                        // return. Otherwise, a target that is one of this function's branch labels
                        // is taken as a local jump.
                        if((_t&~1U)!=returnAddress)
                        {
                            switch(_t&~1U)
                            {
                                case 33601442U:
                                    goto L_200B7A2;
                                case 33601450U:
                                    goto L_200B7AA;
                                case 33601456U:
                                    goto L_200B7B0;
                                case 33601484U:
                                    goto L_200B7CC;
                                case 33601494U:
                                    goto L_200B7D6;
                                case 33601520U:
                                    goto L_200B7F0;
                            }
                            // Unsigned subtraction folds both bounds into one compare: addresses
                            // 33601394 to 33601527 pass, while lower ones wrap to large values and
                            // fail. A target in that span that matched no label cannot be entered,
                            // so it throws. Any other target runs as an outside jump, followed by
                            // a tail jump back to the caller.
                            if(((_t&~1U)-33601394U)<134U)
                                throw Recomp.JumpError(nameof(Original.FUN_0200B770),33601454U,_t);
                            {
                                // R14 is read before the indirect jump and passed to TailJump
                                // together with the caller's return address.
                                uint _callerLR=ctx.R14;
                                Recomp.IndirectJump(ctx,_t);
                                Recomp.TailJump(ctx,_callerLR,returnAddress);
                            }
                        }
                        // Bit 5 (0x20) of CPSR is the Thumb state bit. It is replaced with bit 0 of
                        // the return address and every other bit is kept.
                        ctx.WriteCPSR((ctx.CPSR&~0x20U)|((_t&1U)<<5),0xFF);
                    }
                }
                return;
// Sets r7 to 0x182 and keeps it there, because the halfword test after the call reads at the same
// offset from a freshly loaded pointer. FUN_02003B80 receives r1 + 0x182 and 2 as its arguments.
L_200B7B0:
                Scheduler.Cycles+=CPUTiming.FetchCycles(33601440U,5,true);
                Scheduler.Cycles+=CPUTiming.ReadWordCycles(33601524U);
                // ARM ldr r7, =0x182
                ctx.R7=386U;
                // ARM add r0, r1, r7
                {
                    uint rn=ctx.R1;
                    uint rm=ctx.R7;
                    uint res=rn+rm;
                    ctx.C=res<rn;
                    ctx.V=(int)((rn^res)&(rm^res))<0;
                    ctx.R0=res;
                }
                // ARM movs r1, #2
                {
                    const uint _sfsrc=2U;
                    ctx.N=(int)_sfsrc<0;
                    ctx.Z=_sfsrc==0;
                    ctx.R1=_sfsrc;
                }
                Scheduler.Cycles+=CPUTiming.JumpCycles(33569664U,false);
                // Call FUN_02003B80
                ctx.R14=33601467U;
                Recomp.PushActiveCall(33601466U);
                Funcs.FUN_02003B80(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(33601466U))
                    return;
// Reloads the pointer at r4+4 instead of reusing r1, which is not kept across the call, and reads
// the halfword at offset 0x182 from it.
L_200B7BA:
                Scheduler.Cycles+=1+CPUTiming.FetchCycles(33601440U,3,true)+CPUTiming.FetchCycles(33601472U,3,true);
                // ARM ldr r0, [r4, #4]
                ctx.R0=Loads.Word(ctx.R4+4U);
                // ARM ldrh r1, [r0, r7]
                ctx.R1=Loads.Halfword(ctx.R0+ctx.R7);
                // ARM mov r0, #1
                ctx.R0=1U;
                // ARM lsl r0, r5
                {
                    // Builds a one-bit mask from r5, which is 1..15 on this path. For example, r5
                    // = 3 gives 8 and tests bit 3 of that halfword; a set bit continues at
                    // L_200B7D6 and a clear bit returns 7.
                    uint result=Shifter.LSL(ctx.R0,ctx.R5&0xFFU);
                    ctx.C=Shifter.LSLCarry(ctx.R0,ctx.R5&0xFFU,ctx.C);
                    ctx.R0=result;
                }
                // ARM tst r0, r1
                {
                    uint result=ctx.R0&ctx.R1;
                    ctx.Z=result==0;
                }
                // ARM bne #0x200b7d6
                if(!ctx.Z)
                {
                    Scheduler.Cycles+=CPUTiming.JumpCycles(33601494U,true);
                    goto L_200B7D6;
                }
                // Exit returning 7, with the same pop and return-target handling as the exit
                // returning 6.
                Scheduler.Cycles+=1+CPUTiming.FetchCycles(33601472U,3,true);
                // ARM add sp, sp, #8
                ctx.R13=ctx.R13+8U;
                // ARM movs r0, #7
                {
                    const uint _sfsrc=7U;
                    ctx.N=(int)_sfsrc<0;
                    ctx.Z=_sfsrc==0;
                    ctx.R0=_sfsrc;
                }
                // ARM ldmia sp!, {r3, r4, r5, r6, r7, lr}
                {
                    uint _addr=ctx.R13;
                    uint _base=_addr;
                    ctx.R3=Memory.Read32(_addr+0U);
                    ctx.R4=Memory.Read32(_addr+4U);
                    ctx.R5=Memory.Read32(_addr+8U);
                    ctx.R6=Memory.Read32(_addr+12U);
                    ctx.R7=Memory.Read32(_addr+16U);
                    {
                        uint _t=Memory.Read32(_addr+20U);
                        Scheduler.Cycles-=CPUTiming.SequentialSaving(_base,6,false);
                        ctx.R13=_addr+24U;
                        Scheduler.Cycles+=CPUTiming.JumpCycles(_t,(_t&1)!=0);
                        if((_t&~1U)!=returnAddress)
                        {
                            switch(_t&~1U)
                            {
                                case 33601442U:
                                    goto L_200B7A2;
                                case 33601450U:
                                    goto L_200B7AA;
                                case 33601456U:
                                    goto L_200B7B0;
                                case 33601484U:
                                    goto L_200B7CC;
                                case 33601494U:
                                    goto L_200B7D6;
                                case 33601520U:
                                    goto L_200B7F0;
                            }
                            if(((_t&~1U)-33601394U)<134U)
                                throw Recomp.JumpError(nameof(Original.FUN_0200B770),33601482U,_t);
                            {
                                uint _callerLR=ctx.R14;
                                Recomp.IndirectJump(ctx,_t);
                                Recomp.TailJump(ctx,_callerLR,returnAddress);
                            }
                        }
                        ctx.WriteCPSR((ctx.CPSR&~0x20U)|((_t&1U)<<5),0xFF);
                    }
                }
                return;
// Reached when the first halfword is neither 7 nor 9. r5 = 0 continues at L_200B7D6, where the
// mask becomes 1; any other r5 returns 6.
L_200B7CC:
                Scheduler.Cycles+=CPUTiming.FetchCycles(33601472U,2,true);
                // ARM cmp r5, #0
                {
                    uint _sfsub;
                    uint _sfres;
                    _sfsub=0U;
                    _sfres=ctx.R5-_sfsub;
                    ctx.Z=_sfres==0;
                    ctx.C=ctx.R5>=_sfsub;
                    ctx.V=(int)((ctx.R5^_sfsub)&(ctx.R5^_sfres))<0;
                }
                // ARM beq #0x200b7d6
                if(ctx.Z)
                {
                    Scheduler.Cycles+=CPUTiming.JumpCycles(33601494U,true);
                }
                else
                {
                    Scheduler.Cycles+=1+CPUTiming.FetchCycles(33601472U,3,true);
                    // ARM add sp, sp, #8
                    ctx.R13=ctx.R13+8U;
                    // ARM movs r0, #6
                    {
                        const uint _sfsrc=6U;
                        ctx.N=(int)_sfsrc<0;
                        ctx.Z=_sfsrc==0;
                        ctx.R0=_sfsrc;
                    }
                    // ARM ldmia sp!, {r3, r4, r5, r6, r7, lr}
                    {
                        uint _addr=ctx.R13;
                        uint _base=_addr;
                        ctx.R3=Memory.Read32(_addr+0U);
                        ctx.R4=Memory.Read32(_addr+4U);
                        ctx.R5=Memory.Read32(_addr+8U);
                        ctx.R6=Memory.Read32(_addr+12U);
                        ctx.R7=Memory.Read32(_addr+16U);
                        {
                            uint _t=Memory.Read32(_addr+20U);
                            Scheduler.Cycles-=CPUTiming.SequentialSaving(_base,6,false);
                            ctx.R13=_addr+24U;
                            Scheduler.Cycles+=CPUTiming.JumpCycles(_t,(_t&1)!=0);
                            if((_t&~1U)!=returnAddress)
                            {
                                switch(_t&~1U)
                                {
                                    case 33601442U:
                                        goto L_200B7A2;
                                    case 33601450U:
                                        goto L_200B7AA;
                                    case 33601456U:
                                        goto L_200B7B0;
                                    case 33601484U:
                                        goto L_200B7CC;
                                    case 33601494U:
                                        goto L_200B7D6;
                                    case 33601520U:
                                        goto L_200B7F0;
                                }
                                if(((_t&~1U)-33601394U)<134U)
                                    throw Recomp.JumpError(nameof(Original.FUN_0200B770),33601492U,_t);
                                {
                                    uint _callerLR=ctx.R14;
                                    Recomp.IndirectJump(ctx,_t);
                                    Recomp.TailJump(ctx,_callerLR,returnAddress);
                                }
                            }
                            ctx.WriteCPSR((ctx.CPSR&~0x20U)|((_t&1U)<<5),0xFF);
                        }
                    }
                    return;
                }
// Calls FUN_0200AB88 with 13 and the saved first argument, then FUN_0200ABE0 with 13, 1 and the
// mask 1 << r5 in r2. Here r5 is either 0, coming from L_200B7CC, or 1..15 with its bit set,
// coming from L_200B7BA.
L_200B7D6:
                Scheduler.Cycles+=CPUTiming.FetchCycles(33601472U,4,true);
                // ARM mov r0, #0xd
                ctx.R0=13U;
                // ARM adds r1, r6, #0
                {
                    uint rn=ctx.R6;
                    uint _sfsub;
                    uint _sfres;
                    _sfsub=0U;
                    _sfres=rn+_sfsub;
                    ctx.N=(int)_sfres<0;
                    ctx.Z=_sfres==0;
                    ctx.C=_sfres<rn;
                    ctx.V=(int)((rn^_sfres)&(_sfsub^_sfres))<0;
                    ctx.R1=_sfres;
                }
                Scheduler.Cycles+=CPUTiming.JumpCycles(33598344U,true);
                // Call FUN_0200AB88
                ctx.R14=33601503U;
                Recomp.PushActiveCall(33601502U);
                Funcs.FUN_0200AB88(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(33601502U))
                    return;
// The mask is rebuilt from r5 because r0–r3 are not kept across the previous call. For example, r5
// = 0 gives r2 = 1 and r5 = 15 gives r2 = 32768.
L_200B7DE:
                Scheduler.Cycles+=1+CPUTiming.FetchCycles(33601472U,1,true)+CPUTiming.FetchCycles(33601504U,5,true);
                // ARM mov r2, #1
                ctx.R2=1U;
                // ARM lsl r2, r5
                {
                    uint result=Shifter.LSL(ctx.R2,ctx.R5&0xFFU);
                    ctx.C=Shifter.LSLCarry(ctx.R2,ctx.R5&0xFFU,ctx.C);
                    ctx.R2=result;
                }
                // ARM mov r0, #0xd
                ctx.R0=13U;
                // ARM movs r1, #1
                {
                    const uint _sfsrc=1U;
                    ctx.N=(int)_sfsrc<0;
                    ctx.Z=_sfsrc==0;
                    ctx.R1=_sfsrc;
                }
                Scheduler.Cycles+=CPUTiming.JumpCycles(33598432U,true);
                // Call FUN_0200ABE0
                ctx.R14=33601515U;
                Recomp.PushActiveCall(33601514U);
                Funcs.FUN_0200ABE0(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(33601514U))
                    return;
// A nonzero result from FUN_0200ABE0 is returned as is; a zero is replaced with 2 before the
// shared exit.
L_200B7EA:
                Scheduler.Cycles+=CPUTiming.FetchCycles(33601504U,2,true);
                // ARM cmp r0, #0
                {
                    uint _sfsub;
                    uint _sfres;
                    _sfsub=0U;
                    _sfres=ctx.R0-_sfsub;
                    ctx.N=(int)_sfres<0;
                    ctx.Z=_sfres==0;
                    ctx.C=ctx.R0>=_sfsub;
                    ctx.V=(int)((ctx.R0^_sfsub)&(ctx.R0^_sfres))<0;
                }
                // ARM bne #0x200b7f0
                if(!ctx.Z)
                {
                    Scheduler.Cycles+=CPUTiming.JumpCycles(33601520U,true);
                }
                else
                {
                    Scheduler.Cycles+=CPUTiming.FetchCycles(33601504U,1,true);
                    // ARM movs r0, #2
                    {
                        const uint _sfsrc=2U;
                        ctx.N=(int)_sfsrc<0;
                        ctx.Z=_sfsrc==0;
                        ctx.R0=_sfsrc;
                    }
                }
// Shared exit for the nonzero results of FUN_0200ACE8 and FUN_0200ABE0 and for the value 2; r0 is
// not changed here.
L_200B7F0:
                Scheduler.Cycles+=1+CPUTiming.FetchCycles(33601504U,2,true);
                // ARM add sp, sp, #8
                ctx.R13=ctx.R13+8U;
                // ARM ldmia sp!, {r3, r4, r5, r6, r7, lr}
                {
                    // Performs the same six-word pop as the other exits, restoring SP to its value
                    // on entry.
                    uint _addr=ctx.R13;
                    uint _base=_addr;
                    ctx.R3=Memory.Read32(_addr+0U);
                    ctx.R4=Memory.Read32(_addr+4U);
                    ctx.R5=Memory.Read32(_addr+8U);
                    ctx.R6=Memory.Read32(_addr+12U);
                    ctx.R7=Memory.Read32(_addr+16U);
                    {
                        uint _t=Memory.Read32(_addr+20U);
                        Scheduler.Cycles-=CPUTiming.SequentialSaving(_base,6,false);
                        ctx.R13=_addr+24U;
                        Scheduler.Cycles+=CPUTiming.JumpCycles(_t,(_t&1)!=0);
                        if((_t&~1U)!=returnAddress)
                        {
                            switch(_t&~1U)
                            {
                                case 33601442U:
                                    goto L_200B7A2;
                                case 33601450U:
                                    goto L_200B7AA;
                                case 33601456U:
                                    goto L_200B7B0;
                                case 33601484U:
                                    goto L_200B7CC;
                                case 33601494U:
                                    goto L_200B7D6;
                                case 33601520U:
                                    goto L_200B7F0;
                            }
                            if(((_t&~1U)-33601394U)<134U)
                                throw Recomp.JumpError(nameof(Original.FUN_0200B770),33601522U,_t);
                            {
                                uint _callerLR=ctx.R14;
                                Recomp.IndirectJump(ctx,_t);
                                Recomp.TailJump(ctx,_callerLR,returnAddress);
                            }
                        }
                        ctx.WriteCPSR((ctx.CPSR&~0x20U)|((_t&1U)<<5),0xFF);
                    }
                }
            }
        }
    }
}
