/*
 * Four routines that each carry out a run of ARM Thumb instructions against the register file in
 * ctx and emulated memory, each using R0 as the base address of a structure. They update bit
 * fields and halfwords in it at offsets such as 30, 256, 300, 302 and 304. Every method charges
 * fetch cycles to Scheduler.Cycles on entry and runs due scheduler events once the count reaches
 * Scheduler.NextEvent. Each ends by comparing the address it returns to with the R14 it was
 * entered with. FUN_020C2DFC and FUN_020C2E64 follow one pattern: put a halfword at offset 302 or
 * 304, call FUN_020C2390 with pointers to stack slots, and turn one slot into bit 9 of the word at
 * offset 256. FUN_020C2DFC then calls through a function address read via the structure's first
 * word and calls FUN_02032ADC on the structure plus 68; FUN_020C2E64 does so only when R2 is zero.
 * Both can be re-entered mid-body through the pending-resume labels.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        ///<address>0x020c2d7c</address>
        public static void FUN_020C2D7C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020c2d7cu);
            // Entry return address with Thumb bit 0 cleared; the return at the end is checked
            // against it to catch a return to somewhere other than the caller.
            uint __savedReturn = ctx.R14 & ~1u;
            // Charges the whole body's fetch cost up front: 2, 16 and 9 two-byte instructions
            // cover 0x020c2d7c through the return at 0x020c2db0, split at 0x20-byte boundaries
            // (0x7c+4 = 0x80, 0x80+32 = 0xa0, 0xa0+18 = 0xb2).
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c2d60u, 2, true) + CPUTiming.FetchCycles(0x020c2d80u, 16, true)
                + CPUTiming.FetchCycles(0x020c2da0u, 9, true);
            Recomp.NoteBlock(ctx, 0x020c2d7cu);
            // Lets due scheduler events run before any instruction of the body once accumulated
            // cycles reach the next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020c2d7cu);
            }
            // mov r2,#0x4b                            
            ctx.R2 = 75;
            // lsl r2,r2,#0x2                          
            ctx.R2 = ctx.R2 << 2;
            // ldrh r3,[r0, r2]                        
            ctx.R3 = Loads.Halfword(ctx.R0 + ctx.R2);
            // mov r1,#0x10                            
            ctx.R1 = 0x10;
            // bic r3,r1                               
            ctx.R3 = ctx.R3 & ~ctx.R1;
            // strh r3,[r0, r2]                        
            Memory.Write16(ctx.R0 + ctx.R2, (ushort)(uint)ctx.R3);
            // ldrh r3,[r0, r2]                        
            ctx.R3 = Loads.Halfword(ctx.R0 + ctx.R2);
            // mov r1,#0x2                             
            ctx.R1 = 0x2;
            // orr r3,r1                               
            ctx.R3 = ctx.R3 | ctx.R1;
            // strh r3,[r0, r2]                        
            Memory.Write16(ctx.R0 + ctx.R2, (ushort)(uint)ctx.R3);
            // ldrh r3,[r0, #0x1e]                     
            ctx.R3 = Loads.Halfword(ctx.R0 + 30);
            // mov r2,#0x8                             
            ctx.R2 = 0x8;
            // orr r3,r2                               
            ctx.R3 = ctx.R3 | ctx.R2;
            // strh r3,[r0, #0x1e]                     
            Memory.Write16(ctx.R0 + 30, (ushort)(uint)ctx.R3);
            // ldrh r3,[r0, #0x1e]                     
            ctx.R3 = Loads.Halfword(ctx.R0 + 30);
            // add r2,r2,#0xf8                         
            ctx.R2 = ctx.R2 + 248;
            // orr r1,r3                               
            ctx.R1 = ctx.R1 | ctx.R3;
            // strh r1,[r0, #0x1e]                     
            Memory.Write16(ctx.R0 + 30, (ushort)(uint)ctx.R1);
            // mov r1,#0x8                             
            ctx.R1 = 0x8;
            // By here the halfword at R0+300 (75<<2) has had bit 4 (0x10) cleared and bit 1 (0x2)
            // set. The halfword at R0+30 has bits 3 and 1 set, the second OR reusing R1 = 2, and
            // R2 holds 8+248 = 256. This recomputes 256 into R1 with carry and overflow flags, so
            // the load below reads the word at R0+256.
            uint __op1 = ctx.R1;
            uint __op2 = 248;
            uint __res = __op1 + __op2;
            ctx.C = __res < __op1;
            ctx.V = unchecked((int)((__op1 ^ __res) & (__op2 ^ __res)) < 0);
            ctx.R1 = __res;
            // ldr r3,[r0, r1]                         
            ctx.R3 = Loads.Word(ctx.R0 + ctx.R1);
            // mov r1,#0x40                            
            ctx.R1 = 0x40;
            // bic r3,r1                               
            uint __res1 = ctx.R3 & ~ctx.R1;
            // Only this step sets N and Z: the word from R0+256 with bit 6 (0x40) cleared, stored
            // back through R2, which still holds 256.
            ctx.N = unchecked((int)__res1) < 0;
            ctx.Z = __res1 == 0;
            ctx.R3 = __res1;
            // The word at 0x020c2db4 is not read from memory: its value is put straight into R1
            // and only the word-read cost is charged. R0 is then stored at that fixed address.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020c2db4u);
            ctx.R1 = 0x021a9c78u;
            // str r3,[r0, r2]                         
            Memory.Write32(ctx.R0 + ctx.R2, (uint)ctx.R3);
            // str r0,[r1]                             
            Memory.Write32(ctx.R1, ctx.R0);
            // Return is through R14 as it stood at entry, since nothing in the body changes it.
            uint __target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
            // In the normal case the target matches the entry return address, and the method
            // simply returns to its C# caller.
            if ((__target & ~1u) != __savedReturn)
            {
                // Unsigned subtraction makes this a single range test, because targets below
                // 0x020c2d7e wrap to huge values. With length 58 the range ends at 0x020c2db8, so
                // a return into this method's own body throws.
                if ((__target & ~1u) - 0x020c2d7eu < 58) throw Recomp.JumpError(nameof(FUN_020C2D7C), 0x020c2db0u, __target);
                // Any other target runs as an indirect jump. TailJump is then given the R14 read
                // before that jump together with the entry return address.
                uint __returnTarget = ctx.R14;
                Recomp.IndirectJump(ctx, __target);
                Recomp.TailJump(ctx, __returnTarget, __savedReturn);
            }
            // Sets CPSR bit 5 (0x20, the Thumb state bit) from bit 0 of R14 and clears it when
            // that bit is 0.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }
        ///<address>0x020c2db8</address>
        public static void FUN_020C2DB8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020c2db8u);
            uint __savedReturn = ctx.R14 & ~1u;
            // The leading 1 adds one cycle to the fetch cost. The counts 4, 16 and 14 cover
            // 0x020c2db8 through the pop at 0x020c2dfa.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020c2da0u, 4, true) + CPUTiming.FetchCycles(0x020c2dc0u, 16, true)
                + CPUTiming.FetchCycles(0x020c2de0u, 14, true);
            Recomp.NoteBlock(ctx, 0x020c2db8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020c2db8u);
            }
            // Push of r3, r4, r5 and r14: the lowest register goes to the lowest address of a
            // 16-byte frame below SP. The sequential saving is credited back because the four
            // stores are consecutive.
            uint __oldSp = ctx.R13;
            uint __newSp = __oldSp - 16;
            Memory.Write32(__newSp, ctx.R3);
            Memory.Write32(__newSp + 4, ctx.R4);
            Memory.Write32(__newSp + 8, ctx.R5);
            Memory.Write32(__newSp + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__newSp, 4, true);
            // SP is lowered only after all four stores, so each store uses the address computed
            // from the old SP.
            ctx.R13 = __oldSp - 16;
            // push { r3,r4,r5,r14 }                   
            // mov r4,#0x4b                            
            ctx.R4 = 75;
            // lsl r4,r4,#0x2                          
            ctx.R4 = ctx.R4 << 2;
            // ldrh r5,[r0, r4]                        
            ctx.R5 = Loads.Halfword(ctx.R0 + ctx.R4);
            // mov r3,#0x10                            
            ctx.R3 = 0x10;
            // bic r5,r3                               
            ctx.R5 = ctx.R5 & ~ctx.R3;
            // strh r5,[r0, r4]                        
            Memory.Write16(ctx.R0 + ctx.R4, (ushort)(uint)ctx.R5);
            // ldrh r5,[r0, r4]                        
            ctx.R5 = Loads.Halfword(ctx.R0 + ctx.R4);
            // mov r3,#0x2                             
            ctx.R3 = 0x2;
            // bic r5,r3                               
            ctx.R5 = ctx.R5 & ~ctx.R3;
            // strh r5,[r0, r4]                        
            Memory.Write16(ctx.R0 + ctx.R4, (ushort)(uint)ctx.R5);
            // ldrh r5,[r0, r4]                        
            ctx.R5 = Loads.Halfword(ctx.R0 + ctx.R4);
            // mov r3,#0x20                            
            ctx.R3 = 0x20;
            // bic r5,r3                               
            ctx.R5 = ctx.R5 & ~ctx.R3;
            // strh r5,[r0, r4]                        
            Memory.Write16(ctx.R0 + ctx.R4, (ushort)(uint)ctx.R5);
            // ldrh r3,[r0, r4]                        
            ctx.R3 = Loads.Halfword(ctx.R0 + ctx.R4);
            // mov r5,#0x8                             
            ctx.R5 = 0x8;
            // bic r3,r5                               
            ctx.R3 = ctx.R3 & ~ctx.R5;
            // strh r3,[r0, r4]                        
            Memory.Write16(ctx.R0 + ctx.R4, (ushort)(uint)ctx.R3);
            // add r3,r4,#0x4                          
            ctx.R3 = ctx.R4 + 4;
            // strh r2,[r0, r3]                        
            Memory.Write16(ctx.R0 + ctx.R3, (ushort)(uint)ctx.R2);
            // mov r2,r3                               
            ctx.R2 = ctx.R3;
            // ldrh r3,[r0, r2]                        
            ctx.R3 = Loads.Halfword(ctx.R0 + ctx.R2);
            // By here the halfword at R0+300 has had bits 4, 1, 5 and 3 cleared, one
            // read-modify-write each. The caller's R2 has been stored as a halfword at R0+304 and
            // read back into R3. This computes 300+2 = 302 with flags so the same 16-bit value is
            // also written at R0+302: for R2 = 0x12345, both offsets end up holding 0x2345.
            uint __op1 = ctx.R4;
            uint __op2 = 2;
            uint __res = __op1 + __op2;
            ctx.C = __res < __op1;
            ctx.V = unchecked((int)((__op1 ^ __res) & (__op2 ^ __res)) < 0);
            // After the copy, the caller's R1 goes to the halfword at offset 34 and the constants
            // 2 and 15 go to offsets 24 and 26.
            ctx.R2 = __res;
            // strh r3,[r0, r2]                        
            Memory.Write16(ctx.R0 + ctx.R2, (ushort)(uint)ctx.R3);
            // strh r1,[r0, #0x22]                     
            Memory.Write16(ctx.R0 + 34, (ushort)(uint)ctx.R1);
            // mov r1,#0x2                             
            ctx.R1 = 0x2;
            // strh r1,[r0, #0x18]                     
            Memory.Write16(ctx.R0 + 24, (ushort)(uint)ctx.R1);
            // mov r1,#0xf                             
            ctx.R1 = 0xf;
            // strh r1,[r0, #0x1a]                     
            Memory.Write16(ctx.R0 + 26, (ushort)(uint)ctx.R1);
            // ldrh r1,[r0, #0x1e]                     
            ctx.R1 = Loads.Halfword(ctx.R0 + 30);
            // R5 still holds 8 from the fourth clear, so this clears bit 3 of the halfword at
            // R0+30 and sets N and Z from the result.
            uint __op3 = ctx.R1 & ~ctx.R5;
            ctx.N = unchecked((int)__op3) < 0;
            ctx.Z = __op3 == 0;
            ctx.R1 = __op3;
            // strh r1,[r0, #0x1e]                     
            Memory.Write16(ctx.R0 + 30, (ushort)(uint)ctx.R1);
            // pop { r3,r4,r5,r15 }                    
            uint __oldSp1 = ctx.R13;
            // Pop of r3, r4, r5 and pc: the three registers saved at entry are reloaded, and the
            // fourth word becomes the return target instead of going into R14.
            uint __addr = __oldSp1;
            ctx.R3 = Memory.Read32(__addr);
            ctx.R4 = Memory.Read32(__addr + 4);
            ctx.R5 = Memory.Read32(__addr + 8);
            uint __returnTarget = Memory.Read32(__addr + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 4, false);
            // Raising SP by 16 balances the push, leaving the caller's SP as it was.
            ctx.R13 = __oldSp1 + 16;
            uint __target = __returnTarget;
            Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
            if ((__target & ~1u) != __savedReturn)
            {
                // The range 0x020c2dba plus 66 ends at 0x020c2dfc, so only a return into this
                // method's own body throws.
                if ((__target & ~1u) - 0x020c2dbau < 66) throw Recomp.JumpError(nameof(FUN_020C2DB8), 0x020c2dfau, __target);
                uint __returnTarget1 = ctx.R14;
                Recomp.IndirectJump(ctx, __target);
                Recomp.TailJump(ctx, __returnTarget1, __savedReturn);
            }
            // The pop leaves R14 unchanged, so the Thumb bit comes from bit 0 of the entry R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }
        ///<address>0x020c2dfc</address>
        public static void FUN_020C2DFC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020c2dfcu);
            uint __savedReturn = ctx.R14 & ~1u;
            // A pending resume re-enters mid-body. Each TakePendingResume is tried against one of
            // the four in-body labels, and a match jumps straight to it, skipping the push, the
            // entry cycle charge and the event check.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020c2e26u)) goto __resume_0020c2e26;
                if (Recomp.TakePendingResume(0x020c2e30u)) goto __resume_0020c2e30;
                if (Recomp.TakePendingResume(0x020c2e4cu)) goto __resume_0020c2e4c;
                if (Recomp.TakePendingResume(0x020c2e56u)) goto __resume_0020c2e56;
            }
            // The counts 2, 16 and 3 cover 0x020c2dfc up to 0x020c2e26, the point where the first
            // call returns.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c2de0u, 2, true) + CPUTiming.FetchCycles(0x020c2e00u, 16, true)
                + CPUTiming.FetchCycles(0x020c2e20u, 3, true);
            Recomp.NoteBlock(ctx, 0x020c2dfcu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020c2dfcu);
            }
            // Push of r4 and r14, then 40 bytes of locals, for a 48-byte frame. sp+0, sp+4 and
            // sp+8 hold pointers passed as stack arguments, and sp+12 through sp+28 are word
            // slots.
            uint __oldSp = ctx.R13;
            uint __newSp = __oldSp - 8;
            Memory.Write32(__newSp, ctx.R4);
            Memory.Write32(__newSp + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__newSp, 2, true);
            ctx.R13 = __oldSp - 8;
            // push { r4,r14 }                         
            // sub sp,#0x28                            
            ctx.R13 = ctx.R13 - 40;
            // mov r1,#0x13                            
            ctx.R1 = 0x13;
            // mov r4,r0                               
            ctx.R4 = ctx.R0;
            // lsl r1,r1,#0x4                          
            ctx.R1 = ctx.R1 << 4;
            // ldrh r2,[r4, r1]                        
            ctx.R2 = Loads.Halfword(ctx.R4 + ctx.R1);
            // sub r0,r1,#0x2                          
            ctx.R0 = ctx.R1 - 2;
            // R1 = 0x13<<4 = 304 was read into R2 above, R0 = 302, and R1 is also set to 302 with
            // flags. The halfword at R4+304 is thus copied to R4+302 and re-read from there as the
            // call's R1 argument.
            uint __op1 = ctx.R1;
            uint __op2 = 2;
            uint __res = __op1 - __op2;
            ctx.N = unchecked((int)__res) < 0;
            ctx.Z = __res == 0;
            ctx.C = __op1 >= __op2;
            ctx.V = unchecked((int)((__op1 ^ __op2) & (__op1 ^ __res)) < 0);
            ctx.R1 = __res;
            // strh r2,[r4, r0]                        
            Memory.Write16(ctx.R4 + ctx.R0, (ushort)(uint)ctx.R2);
            // add r0=>local_20,sp,#0x14               
            ctx.R0 = ctx.R13 + 20;
            // str r0,[sp]                             
            Memory.Write32(ctx.R13, ctx.R0);
            // add r0=>local_24,sp,#0x10               
            ctx.R0 = ctx.R13 + 16;
            // str r0,[sp, #0x4]                       
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            // add r0=>local_28,sp,#0xc                
            ctx.R0 = ctx.R13 + 12;
            // str r0,[sp, #0x8]                       
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            // ldrh r1,[r4, r1]                        
            ctx.R1 = Loads.Halfword(ctx.R4 + ctx.R1);
            // The word at 0x020c2e5c is not read: its value goes straight into R0 and only the
            // read cost is charged.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020c2e5cu);
            ctx.R0 = 0x021a9c84u;
            // add r2,sp,#0x1c                         
            ctx.R2 = ctx.R13 + 28;
            // add r3,sp,#0x18                         
            ctx.R3 = ctx.R13 + 24;
            // FUN_020C2390 gets R0 = 0x021a9c84, R1 = the copied halfword, R2 = sp+28 and R3 =
            // sp+24, with sp+20, sp+16 and sp+12 in the first three stack words. The code below
            // reads sp+16, sp+28 and sp+12.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c2390u, true);
            // bl FUN_020c2390                         
            ctx.R14 = 0x020c2e27u;
            // R14 above has bit 0 set to mark a Thumb return. The active-call record uses the same
            // address with bit 0 clear, matching the resume label that follows.
            Recomp.PushActiveCall(0x020c2e26u);
            Funcs.FUN_020C2390(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and this method can't resume at 0x020c2e26, return at
            // once and skip the rest of the body.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020c2e26u)) return;
            __resume_0020c2e26:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c2e20u, 4, true);
            // ldr r0,[sp, #0x10]                      
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            // mov r3,#0x1                             
            ctx.R3 = 0x1;
            // Computes R0-1 only for Z. R3 stays 1 when the word at sp+16 equals 1 and becomes 0
            // for any other value, including 0.
            uint __op3 = ctx.R0 - 1;
            ctx.Z = __op3 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020c2e30u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020c2e20u, 1, true);
                // mov r3,#0x0                             
                ctx.R3 = 0x0;
            }
            // Both branches meet here, and a pending resume or a popped return address can also
            // land here.
            __resume_0020c2e30:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c2e20u, 8, true) + CPUTiming.FetchCycles(0x020c2e40u, 6, true);
            // mov r1,#0x1                             
            ctx.R1 = 0x1;
            // lsl r1,r1,#0x8                          
            ctx.R1 = ctx.R1 << 8;
            // ldr r2,[r4, r1]                         
            ctx.R2 = Loads.Word(ctx.R4 + ctx.R1);
            // The mask taken from the word at 0x020c2e60 clears bit 9 of the word at R4+256, where
            // 256 = 1<<8.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020c2e60u);
            ctx.R0 = 0xfffffdffu;
            ctx.R2 = ctx.R2 & ctx.R0;
            // R3<<31 then >>22 turns R3 = 1 into 0x80000000 and then 0x200 (bit 9), and turns R3 =
            // 0 into 0. Bit 9 therefore ends up set exactly when slot sp+16 held 1.
            ctx.R0 = ctx.R3 << 31;
            ctx.R0 = ctx.R0 >> 22;
            // orr r0,r2                               
            ctx.R0 = ctx.R0 | ctx.R2;
            // str r0,[r4, r1]                         
            Memory.Write32(ctx.R4 + ctx.R1, (uint)ctx.R0);
            // add r0,r4,#0x0                          
            uint __op5 = ctx.R4;
            // Copies the structure address into R0 and sets all four flags. C and V always end 0
            // because adding 0 can neither carry nor overflow.
            uint __op4 = 0;
            uint __res1 = __op5 + __op4;
            ctx.N = unchecked((int)__res1) < 0;
            ctx.Z = __res1 == 0;
            ctx.C = __res1 < __op5;
            ctx.V = unchecked((int)((__op5 ^ __res1) & (__op4 ^ __res1)) < 0);
            ctx.R0 = __res1;
            // ldr r2,[r0, #0x18]                      
            ctx.R2 = Loads.Word(ctx.R0);
            // add r1,sp,#0x1c                         
            ctx.R1 = ctx.R13 + 28;
            // ldr r2,[r2, #0x18]                      
            ctx.R2 = Loads.Word(ctx.R2 + 24);
            // The call target is read from offset 24 of the block whose address is the structure's
            // first word. The callee receives the structure in R0 and the address of slot sp+28 in
            // R1.
            uint __target = ctx.R2;
            ctx.R14 = 0x020c2e4du;
            Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
            // bx r2                                   
            ctx.R14 = 0x020c2e4du;
            // LookupFunc maps the run-time address to a method. R14 was set twice above to the
            // same Thumb return address.
            Recomp.LookupFunc(__target)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020c2e4cu)) return;
            __resume_0020c2e4c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c2e40u, 5, true);
            // add r4,#0x44                            
            ctx.R4 = ctx.R4 + 68;
            // ldr r1,[sp, #0xc]                       
            ctx.R1 = Loads.Word(ctx.R13 + 12);
            // add r0,r4,#0x0                          
            uint __op7 = ctx.R4;
            // R4 now points 68 bytes into the structure and goes to FUN_02032ADC in R0, with the
            // word from slot sp+12 in R1. The flags come from the copy, as before.
            uint __op6 = 0;
            uint __res2 = __op7 + __op6;
            ctx.N = unchecked((int)__res2) < 0;
            ctx.Z = __res2 == 0;
            ctx.C = __res2 < __op7;
            ctx.V = unchecked((int)((__op7 ^ __res2) & (__op6 ^ __res2)) < 0);
            ctx.R0 = __res2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032adcu, true);
            // bl FUN_02032adc                         
            ctx.R14 = 0x020c2e57u;
            Recomp.PushActiveCall(0x020c2e56u);
            Funcs.FUN_02032ADC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020c2e56u)) return;
            // A resume after the second call lands here and goes on to free the locals and pop.
            __resume_0020c2e56:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020c2e40u, 2, true);
            // add sp,#0x28                            
            ctx.R13 = ctx.R13 + 40;
            // pop { r4,r15 }                          
            uint __oldSp1 = ctx.R13;
            // Pop of r4 and pc after the 40-byte locals are dropped: R4 is restored, and the
            // second word is the return target.
            uint __addr = __oldSp1;
            ctx.R4 = Memory.Read32(__addr);
            uint __returnTarget = Memory.Read32(__addr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__oldSp1, 2, false);
            ctx.R13 = __oldSp1 + 8;
            uint __target1 = __returnTarget;
            Scheduler.Cycles += CPUTiming.JumpCycles(__target1, (__target1 & 1u) != 0);
            if ((__target1 & ~1u) != __savedReturn)
            {
                // A popped address equal to 0x020c2e30 or 0x020c2e4c continues at that label
                // inside this method instead of jumping.
                switch (__target1 & ~1u)
                {
                case 0x020c2e30: goto __resume_0020c2e30;
                case 0x020c2e4c: goto __resume_0020c2e4c;
                }
                // The range 0x020c2dfe plus 102 ends at 0x020c2e64, so any other address inside
                // this method throws.
                if ((__target1 & ~1u) - 0x020c2dfeu < 102) throw Recomp.JumpError(nameof(FUN_020C2DFC), 0x020c2e58u, __target1);
                uint __returnTarget1 = ctx.R14;
                Recomp.IndirectJump(ctx, __target1);
                Recomp.TailJump(ctx, __returnTarget1, __savedReturn);
            }
            // The Thumb bit comes from bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__target1 & 1u) << 5), 255);
        }
        ///<address>0x020c2e64</address>
        public static void FUN_020C2E64(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020c2e64u);
            uint __savedReturn = ctx.R14 & ~1u;
            // Five in-body labels can be resumed: after each of the three calls, the merge after
            // the slot test, and the zero-path start at 0x020c2eca.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020c2e98u)) goto __resume_0020c2e98;
                if (Recomp.TakePendingResume(0x020c2ea2u)) goto __resume_0020c2ea2;
                if (Recomp.TakePendingResume(0x020c2ecau)) goto __resume_0020c2eca;
                if (Recomp.TakePendingResume(0x020c2ee0u)) goto __resume_0020c2ee0;
                if (Recomp.TakePendingResume(0x020c2eeau)) goto __resume_0020c2eea;
            }
            // The counts 14 and 12 cover 0x020c2e64 up to 0x020c2e98, where the first call
            // returns.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c2e60u, 14, true) + CPUTiming.FetchCycles(0x020c2e80u, 12, true);
            Recomp.NoteBlock(ctx, 0x020c2e64u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020c2e64u);
            }
            // Push of r4, r5, r6 and r14 plus 40 bytes of locals. After the moves below, R4 holds
            // the caller's R1, R5 the structure from R0 and R6 the caller's R2, all kept across
            // the calls.
            uint __oldSp = ctx.R13;
            uint __newSp = __oldSp - 16;
            Memory.Write32(__newSp, ctx.R4);
            Memory.Write32(__newSp + 4, ctx.R5);
            Memory.Write32(__newSp + 8, ctx.R6);
            Memory.Write32(__newSp + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__newSp, 4, true);
            ctx.R13 = __oldSp - 16;
            // push { r4,r5,r6,r14 }                   
            // sub sp,#0x28                            
            ctx.R13 = ctx.R13 - 40;
            // mov r4,r1                               
            ctx.R4 = ctx.R1;
            // mov r1,#0x4b                            
            ctx.R1 = 75;
            // mov r5,r0                               
            ctx.R5 = ctx.R0;
            // lsl r1,r1,#0x2                          
            ctx.R1 = ctx.R1 << 2;
            // mov r6,r2                               
            ctx.R6 = ctx.R2;
            // ldrh r2,[r5, r1]                        
            ctx.R2 = Loads.Halfword(ctx.R5 + ctx.R1);
            // mov r0,#0x8                             
            ctx.R0 = 0x8;
            // add r3=>local_28,sp,#0x18               
            ctx.R3 = ctx.R13 + 24;
            // bic r2,r0                               
            ctx.R2 = ctx.R2 & ~ctx.R0;
            // strh r2,[r5, r1]                        
            Memory.Write16(ctx.R5 + ctx.R1, (ushort)(uint)ctx.R2);
            // add r0,r1,#0x4                          
            ctx.R0 = ctx.R1 + 4;
            // strh r4,[r5, r0]                        
            Memory.Write16(ctx.R5 + ctx.R0, (ushort)(uint)ctx.R4);
            // add r0=>local_24,sp,#0x14               
            ctx.R0 = ctx.R13 + 20;
            // str r0,[sp]                             
            Memory.Write32(ctx.R13, ctx.R0);
            // add r0=>local_20,sp,#0x10               
            ctx.R0 = ctx.R13 + 16;
            // str r0,[sp, #0x4]                       
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            // add r0=>local_1c,sp,#0xc                
            ctx.R0 = ctx.R13 + 12;
            // str r0,[sp, #0x8]                       
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            // add r1,r1,#0x4                          
            uint __op1 = ctx.R1;
            // By here bit 3 of the halfword at R5+300 is cleared, the caller's R1 is stored as a
            // halfword at R5+304, and R3 = sp+24. This sets R1 = 304 with flags so the stored
            // halfword is read back as the argument: a caller R1 of 0x10005 is passed as 5.
            uint __op2 = 4;
            uint __res = __op1 + __op2;
            ctx.N = unchecked((int)__res) < 0;
            ctx.Z = __res == 0;
            ctx.C = __res < __op1;
            ctx.V = unchecked((int)((__op1 ^ __res) & (__op2 ^ __res)) < 0);
            ctx.R1 = __res;
            // ldrh r1,[r5, r1]                        
            ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R1);
            // The value of the word at 0x020c2ef0 is put straight into R0, and only the read cost
            // is charged.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020c2ef0u);
            ctx.R0 = 0x021a9c84u;
            // add r2,sp,#0x1c                         
            ctx.R2 = ctx.R13 + 28;
            // The argument layout is the same as in FUN_020C2DFC: R2 = sp+28, R3 = sp+24, and the
            // stack words point to sp+20, sp+16 and sp+12.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c2390u, true);
            // bl FUN_020c2390                         
            ctx.R14 = 0x020c2e99u;
            Recomp.PushActiveCall(0x020c2e98u);
            Funcs.FUN_020C2390(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020c2e98u)) return;
            __resume_0020c2e98:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c2e80u, 4, true);
            // ldr r0,[sp, #0x10]                      
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            // mov r1,#0x1                             
            ctx.R1 = 0x1;
            // R1 stays 1 only when the word in slot sp+16 equals 1, and becomes 0 otherwise.
            uint __op3 = ctx.R0 - 1;
            ctx.Z = __op3 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020c2ea2u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020c2ea0u, 1, true);
                // mov r1,#0x0                             
                ctx.R1 = 0x0;
            }
            // Both branches meet here, and a resume or popped return address may also land here.
            __resume_0020c2ea2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c2ea0u, 11, true);
            // mov r2,#0x1                             
            ctx.R2 = 0x1;
            // lsl r2,r2,#0x8                          
            ctx.R2 = ctx.R2 << 8;
            // ldr r3,[r5, r2]                         
            ctx.R3 = Loads.Word(ctx.R5 + ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020c2ef4u);
            ctx.R0 = 0xfffffdffu;
            // lsl r1,r1,#0x1f                         
            ctx.R1 = ctx.R1 << 31;
            // R0 takes the word from R5+256 with bit 9 cleared. R1<<31>>22 becomes 0x200 or 0
            // before being ORed in and stored back.
            ctx.R0 = ctx.R0 & ctx.R3;
            // lsr r1,r1,#0x16                         
            ctx.R1 = ctx.R1 >> 22;
            // orr r0,r1                               
            ctx.R0 = ctx.R0 | ctx.R1;
            // str r0,[r5, r2]                         
            Memory.Write32(ctx.R5 + ctx.R2, (uint)ctx.R0);
            // R6, the caller's R2, selects the path. Zero goes on to store the halfword and make
            // both calls; nonzero only rewrites bits 7:6 of the halfword at R5+300 and returns.
            uint __op4 = ctx.R6;
            ctx.Z = __op4 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020c2ecau, true);
            }
            else
            {
                // The nonzero path first computes R2 = 256+44 = 300 to read that halfword.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020c2ea0u, 4, true) + CPUTiming.FetchCycles(0x020c2ec0u, 5, true);
                // add r2,#0x2c                            
                ctx.R2 = ctx.R2 + 44;
                // ldrh r1,[r5, r2]                        
                ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R2);
                // mov r0,#0xc0                            
                ctx.R0 = 0xc0;
                // bic r1,r0                               
                ctx.R1 = ctx.R1 & ~ctx.R0;
                // mov r0,#0x40                            
                ctx.R0 = 0x40;
                // orr r1,r0                               
                ctx.R1 = ctx.R1 | ctx.R0;
                // R0 = 0x40+0xEC = 0x12C = 300 addresses the store, setting bits 7:6 to binary 01:
                // 0x00C3 becomes 0x0043.
                uint __op6 = ctx.R0;
                uint __op5 = 0xec;
                uint __res1 = __op6 + __op5;
                ctx.N = unchecked((int)__res1) < 0;
                ctx.Z = __res1 == 0;
                ctx.C = __res1 < __op6;
                ctx.V = unchecked((int)((__op6 ^ __res1) & (__op5 ^ __res1)) < 0);
                ctx.R0 = __res1;
                // strh r1,[r5, r0]                        
                Memory.Write16(ctx.R5 + ctx.R0, (ushort)(uint)ctx.R1);
                // The branch skips the halfword store, the indirect call and FUN_02032ADC and goes
                // straight to the epilogue.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020c2eeau, true);
                // b LAB_020c2eea                          
                goto __resume_0020c2eea;
            }
            // On the zero path R2 = 256+46 = 302, the caller's halfword goes to R5+302, and the
            // word from slot sp+24 goes to R5+144.
            __resume_0020c2eca:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c2ec0u, 11, true);
            // add r2,#0x2e                            
            ctx.R2 = ctx.R2 + 46;
            // strh r4,[r5, r2]                        
            Memory.Write16(ctx.R5 + ctx.R2, (ushort)(uint)ctx.R4);
            // mov r0,r5                               
            ctx.R0 = ctx.R5;
            // ldr r1,[sp, #0x18]                      
            ctx.R1 = Loads.Word(ctx.R13 + 24);
            // add r0,#0x90                            
            ctx.R0 = ctx.R0 + 144;
            // str r1,[r0]                             
            Memory.Write32(ctx.R0, ctx.R1);
            // add r0,r5,#0x0                          
            uint __op10 = ctx.R5;
            // Copies the structure address into R0 with flags; C and V end 0.
            uint __op9 = 0;
            uint __res3 = __op10 + __op9;
            ctx.N = unchecked((int)__res3) < 0;
            ctx.Z = __res3 == 0;
            ctx.C = __res3 < __op10;
            ctx.V = unchecked((int)((__op10 ^ __res3) & (__op9 ^ __res3)) < 0);
            ctx.R0 = __res3;
            // ldr r2,[r0]                             
            ctx.R2 = Loads.Word(ctx.R0);
            // add r1,sp,#0x1c                         
            ctx.R1 = ctx.R13 + 28;
            // ldr r2,[r2, #0x18]                      
            ctx.R2 = Loads.Word(ctx.R2 + 24);
            // The target comes from offset 24 of the block the structure's first word points to,
            // with R1 = sp+28.
            uint __target = ctx.R2;
            ctx.R14 = 0x020c2ee1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
            // bx r2                                   
            ctx.R14 = 0x020c2ee1u;
            Recomp.LookupFunc(__target)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020c2ee0u)) return;
            __resume_0020c2ee0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c2ee0u, 5, true);
            // add r5,#0x44                            
            ctx.R5 = ctx.R5 + 68;
            // ldr r1,[sp, #0xc]                       
            ctx.R1 = Loads.Word(ctx.R13 + 12);
            // add r0,r5,#0x0                          
            uint __op12 = ctx.R5;
            // R5 now points 68 bytes into the structure and is passed in R0 with the word from
            // slot sp+12 in R1.
            uint __op11 = 0;
            uint __res4 = __op12 + __op11;
            ctx.N = unchecked((int)__res4) < 0;
            ctx.Z = __res4 == 0;
            ctx.C = __res4 < __op12;
            ctx.V = unchecked((int)((__op12 ^ __res4) & (__op11 ^ __res4)) < 0);
            ctx.R0 = __res4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032adcu, true);
            // bl FUN_02032adc                         
            ctx.R14 = 0x020c2eebu;
            Recomp.PushActiveCall(0x020c2eeau);
            Funcs.FUN_02032ADC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020c2eeau)) return;
            // Reached by falling through, by resuming after FUN_02032ADC, or by the nonzero-R6
            // branch.
            __resume_0020c2eea:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020c2ee0u, 2, true);
            // add sp,#0x28                            
            ctx.R13 = ctx.R13 + 40;
            // pop { r4,r5,r6,r15 }                    
            uint __oldSp1 = ctx.R13;
            // Pop of r4, r5, r6 and pc: the saved registers are restored, and the fourth word is
            // the return target.
            uint __addr = __oldSp1;
            ctx.R4 = Memory.Read32(__addr);
            ctx.R5 = Memory.Read32(__addr + 4);
            ctx.R6 = Memory.Read32(__addr + 8);
            uint __returnTarget = Memory.Read32(__addr + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__oldSp1, 4, false);
            ctx.R13 = __oldSp1 + 16;
            uint __target1 = __returnTarget;
            Scheduler.Cycles += CPUTiming.JumpCycles(__target1, (__target1 & 1u) != 0);
            if ((__target1 & ~1u) != __savedReturn)
            {
                // The four in-body addresses continue at their labels instead of jumping.
                switch (__target1 & ~1u)
                {
                case 0x020c2ea2: goto __resume_0020c2ea2;
                case 0x020c2eca: goto __resume_0020c2eca;
                case 0x020c2ee0: goto __resume_0020c2ee0;
                case 0x020c2eea: goto __resume_0020c2eea;
                }
                // The range 0x020c2e66 plus 146 ends at 0x020c2ef8, covering this method's code
                // and the two words after it.
                if ((__target1 & ~1u) - 0x020c2e66u < 146) throw Recomp.JumpError(nameof(FUN_020C2E64), 0x020c2eecu, __target1);
                uint __returnTarget1 = ctx.R14;
                Recomp.IndirectJump(ctx, __target1);
                Recomp.TailJump(ctx, __returnTarget1, __savedReturn);
            }
            // The Thumb bit comes from bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__target1 & 1u) << 5), 255);
        }
    }
}
