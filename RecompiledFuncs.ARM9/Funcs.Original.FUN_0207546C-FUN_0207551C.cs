/*
 * Six guest routines that share the RecompContext registers and the emulated Memory, arranged in
 * three nearly identical pairs. The first routine of each pair takes an object pointer in R0 and a
 * value in R1. It writes one constant to the object's first word and passes the address four bytes
 * in to FUN_0202DFB8. After that it sets the word at offset 164 to all ones, overwrites the first
 * word with a second constant and stores the R1 value at offset 168. The second routine of each
 * pair passes the object address plus four to FUN_0202E040. Both kinds return the object pointer
 * in R0, and they let HandleEvents run before touching memory once Scheduler.Cycles reaches
 * NextEvent.
 */
namespace RecompiledFuncs.ARM9;

using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // Label: FUN_0207546C
        // Offset: 0x207546C
        public static void FUN_0207546C(RecompContext ctx) {
            NoteEntry(0x207546C);
            // lr keeps the caller's return address with the Thumb bit cleared, so the popped
            // return word can be compared against it at the end.
            var lr=ctx.R14&~1u;
            // The block runs on a normal entry. It is skipped only when HasPendingResume is set
            // and TakePendingResume accepts 0x207547C, the address just after the call; a resumed
            // run then continues with the code that follows the callee.
            if (!HasPendingResume || !TakePendingResume(0x207547C)) {
                Scheduler.Cycles+=FetchCycles(0x2075460,8,true);
                NoteBlock(ctx,0x207546C);
                if (Scheduler.Cycles>=Scheduler.NextEvent) HandleEvents(ctx,0x207546C);
                {var __sp=ctx.R13;var __ea=__sp-16u;Memory.Write32(__ea+0u,ctx.R3);Memory.Write32(__ea+4u,ctx.R4);Memory.Write32(__ea+8u,ctx.R5);Memory.Write32(__ea+12u,ctx.R14);Scheduler.Cycles-=SequentialSaving(__ea,4,true);ctx.R13=__sp-16u;}
                // R4 and R5 were pushed above. That lets them hold the object pointer and the R1
                // argument across the call, and their old values come back from the stack on
                // return.
                ctx.R5=ctx.R0;
                Scheduler.Cycles+=ReadWordCycles(0x2075494);
                ctx.R0=0x2104700u;
                ctx.R4=ctx.R1;
                // This first constant stays in the object's first word only until the call
                // returns, when another constant replaces it.
                Memory.Write32(ctx.R5,ctx.R0);
                {var a=ctx.R5;var b=4u;var sum=a+b;ctx.N=(int)sum<0;ctx.Z=sum==0;ctx.C=sum<a;ctx.V=(int)((a^sum)&(b^sum))<0;ctx.R0=sum;}
                Scheduler.Cycles+=JumpCycles(0x202DFB8,true);
                // Bit 0 set in the stored return address marks Thumb state. 0x207547C is the
                // resume point used by PushActiveCall and TryResumeAt.
                ctx.R14=0x207547Du;
                PushActiveCall(0x207547C);Funcs.FUN_0202DFB8(ctx);PopActiveCall();
                // If the callee left IsUnwinding set and TryResumeAt refuses this address, the
                // function returns at once. In that case the stores below are skipped and the
                // pushed registers are not restored.
                if (IsUnwinding && !TryResumeAt(0x207547C)) return;
            }
            // Both paths reach this point, the straight run and a resumed one.
            Scheduler.Cycles+=1+FetchCycles(0x2075460,2,true)+FetchCycles(0x2075480,10,true);
            ctx.R1=0u;
            ctx.R0=ctx.R5;
            // Inverting zero gives 0xFFFFFFFF, which is the value stored at offset 164.
            ctx.R1=~ctx.R1;
            ctx.R0=ctx.R0+164u;
            Memory.Write32(ctx.R0,ctx.R1);
            Scheduler.Cycles+=ReadWordCycles(0x2075498);
            ctx.R0=0x21047F0u;
            // The code relies on FUN_0202DFB8 keeping R4 and R5 intact, as the ARM callee-saved
            // register convention requires, so R5 is still the object pointer here.
            Memory.Write32(ctx.R5,ctx.R0);
            ctx.R0=ctx.R5;
            ctx.R0=ctx.R0+168u;
            // Offset 168 receives the second argument, which R4 has held since entry.
            Memory.Write32(ctx.R0,ctx.R4);
            // Adding zero copies the object pointer into R0 as the return value and sets the flags
            // from it. C and V always come out false with a zero addend, and N and Z follow the
            // pointer; for example, 0x02200000 gives N=false and Z=false.
            uint __h=ctx.R5;uint __x=0u;uint __d=__h+__x;ctx.N=(int)__d<0;ctx.Z=__d==0;ctx.C=__d<__h;ctx.V=(int)((__h^__d)&(__x^__d))<0;ctx.R0=__d;
            // Pops the entry frame: R3, R4 and R5 come from the lowest three words and the return
            // word from the fourth, and R13 moves back up by 16. Bit 0 of the popped word is then
            // copied into CPSR bit 5, the Thumb state bit.
            uint __ab3=ctx.R13;uint __ea3=__ab3;ctx.R3=Memory.Read32(__ea3+0u);ctx.R4=Memory.Read32(__ea3+4u);ctx.R5=Memory.Read32(__ea3+8u);uint __w3=Memory.Read32(__ea3+12u);Scheduler.Cycles-=SequentialSaving(__ea3,4,false);ctx.R13=__ab3+16u;Scheduler.Cycles+=JumpCycles(__w3,(__w3&1u)!=0u);if((__w3&~1u)!=lr){
                    // A return word that lands inside this function's own body, past its entry,
                    // raises JumpError instead of being followed.
                    if ((__w3&~1u)>=0x207546E && (__w3&~1u)<0x207549C) throw JumpError("FUN_0207546C", 0x2075492u, __w3);
                    uint __rt=ctx.R14;
                    // Any other address that differs from the caller's goes through IndirectJump.
                    // TailJump is then given the R14 read before that jump together with the entry
                    // lr.
                    IndirectJump(ctx,__w3);TailJump(ctx,__rt,lr);
                }ctx.WriteCPSR((ctx.CPSR&~0x20u)|((__w3&1u)<<5),0xFF);
        }
        // Label: FUN_0207549C
        // Offset: 0x207549C
        public static void FUN_0207549C(RecompContext ctx) {
            NoteEntry(0x207549C);
            var lr=ctx.R14&~1u;
            // The skip condition matches the one in FUN_0207546C but is keyed on 0x20754A6, the
            // address after the call to FUN_0202E040.
            if (!HasPendingResume || !TakePendingResume(0x20754A6)) {
                Scheduler.Cycles+=FetchCycles(0x2075480,2,true)+FetchCycles(0x20754A0,3,true);
                NoteBlock(ctx,0x207549C);
                if (Scheduler.Cycles>=Scheduler.NextEvent) HandleEvents(ctx,0x207549C);
                {var __sp=ctx.R13;var __ea=__sp-8u;Memory.Write32(__ea+0u,ctx.R4);Memory.Write32(__ea+4u,ctx.R14);Scheduler.Cycles-=SequentialSaving(__ea,2,true);ctx.R13=__sp-8u;}
                // Only R4 and the return address are pushed, so the frame is 8 bytes and R4 alone
                // carries the object pointer across the call.
                ctx.R4=ctx.R0;
                {var a=ctx.R4;var b=4u;var sum=a+b;ctx.N=(int)sum<0;ctx.Z=sum==0;ctx.C=sum<a;ctx.V=(int)((a^sum)&(b^sum))<0;ctx.R0=sum;}
                Scheduler.Cycles+=JumpCycles(0x202E040,true);
                ctx.R14=0x20754A7u;
                // FUN_0202E040 receives the object address plus four in R0, the same member
                // address that the paired routine hands to FUN_0202DFB8.
                PushActiveCall(0x20754A6);Funcs.FUN_0202E040(ctx);PopActiveCall();
                // An unwind that TryResumeAt declines returns from here and leaves the 8-byte
                // frame on the stack.
                if (IsUnwinding && !TryResumeAt(0x20754A6)) return;
            }
            Scheduler.Cycles+=1+FetchCycles(0x20754A0,2,true);
            // As in the paired routine, R0 returns the object pointer with C and V false and N and
            // Z taken from the pointer.
            uint __h=ctx.R4;uint __x=0u;uint __d=__h+__x;ctx.N=(int)__d<0;ctx.Z=__d==0;ctx.C=__d<__h;ctx.V=(int)((__h^__d)&(__x^__d))<0;ctx.R0=__d;
            // Restores R4 from the lower word and takes the return word from the upper one,
            // releasing the 8-byte frame.
            uint __ab3=ctx.R13;uint __ea3=__ab3;ctx.R4=Memory.Read32(__ea3+0u);uint __w3=Memory.Read32(__ea3+4u);Scheduler.Cycles-=SequentialSaving(__ea3,2,false);ctx.R13=__ab3+8u;Scheduler.Cycles+=JumpCycles(__w3,(__w3&1u)!=0u);if((__w3&~1u)!=lr){
                    // Addresses from 0x207549E up to but not including 0x20754AA count as inside
                    // this routine and raise JumpError.
                    if ((__w3&~1u)>=0x207549E && (__w3&~1u)<0x20754AA) throw JumpError("FUN_0207549C", 0x20754A8u, __w3);
                    uint __rt=ctx.R14;
                    IndirectJump(ctx,__w3);TailJump(ctx,__rt,lr);
                }ctx.WriteCPSR((ctx.CPSR&~0x20u)|((__w3&1u)<<5),0xFF);
        }
        // Label: FUN_020754AC
        // Offset: 0x20754AC
        public static void FUN_020754AC(RecompContext ctx) {
            NoteEntry(0x20754AC);
            var lr=ctx.R14&~1u;
            if (!HasPendingResume || !TakePendingResume(0x20754BC)) {
                Scheduler.Cycles+=FetchCycles(0x20754A0,8,true);
                NoteBlock(ctx,0x20754AC);
                if (Scheduler.Cycles>=Scheduler.NextEvent) HandleEvents(ctx,0x20754AC);
                {var __sp=ctx.R13;var __ea=__sp-16u;Memory.Write32(__ea+0u,ctx.R3);Memory.Write32(__ea+4u,ctx.R4);Memory.Write32(__ea+8u,ctx.R5);Memory.Write32(__ea+12u,ctx.R14);Scheduler.Cycles-=SequentialSaving(__ea,4,true);ctx.R13=__sp-16u;}
                ctx.R5=ctx.R0;
                Scheduler.Cycles+=ReadWordCycles(0x20754D4);
                // The sequence matches FUN_0207546C. Only the two constants written to the first
                // word differ: this one before the call and 0x21047D0 after it.
                ctx.R0=0x2104820u;
                ctx.R4=ctx.R1;
                Memory.Write32(ctx.R5,ctx.R0);
                {var a=ctx.R5;var b=4u;var sum=a+b;ctx.N=(int)sum<0;ctx.Z=sum==0;ctx.C=sum<a;ctx.V=(int)((a^sum)&(b^sum))<0;ctx.R0=sum;}
                Scheduler.Cycles+=JumpCycles(0x202DFB8,true);
                ctx.R14=0x20754BDu;
                PushActiveCall(0x20754BC);Funcs.FUN_0202DFB8(ctx);PopActiveCall();
                // The resume key 0x20754BC keeps this routine's resume point separate from the one
                // in FUN_0207546C.
                if (IsUnwinding && !TryResumeAt(0x20754BC)) return;
            }
            Scheduler.Cycles+=1+FetchCycles(0x20754A0,2,true)+FetchCycles(0x20754C0,10,true);
            ctx.R1=0u;
            ctx.R0=ctx.R5;
            ctx.R1=~ctx.R1;
            ctx.R0=ctx.R0+164u;
            // As in the first pair, offset 164 gets 0xFFFFFFFF built by inverting zero.
            Memory.Write32(ctx.R0,ctx.R1);
            Scheduler.Cycles+=ReadWordCycles(0x20754D8);
            ctx.R0=0x21047D0u;
            Memory.Write32(ctx.R5,ctx.R0);
            ctx.R0=ctx.R5;
            ctx.R0=ctx.R0+168u;
            Memory.Write32(ctx.R0,ctx.R4);
            uint __h=ctx.R5;uint __x=0u;uint __d=__h+__x;ctx.N=(int)__d<0;ctx.Z=__d==0;ctx.C=__d<__h;ctx.V=(int)((__h^__d)&(__x^__d))<0;ctx.R0=__d;
            uint __ab3=ctx.R13;uint __ea3=__ab3;ctx.R3=Memory.Read32(__ea3+0u);ctx.R4=Memory.Read32(__ea3+4u);ctx.R5=Memory.Read32(__ea3+8u);uint __w3=Memory.Read32(__ea3+12u);Scheduler.Cycles-=SequentialSaving(__ea3,4,false);ctx.R13=__ab3+16u;Scheduler.Cycles+=JumpCycles(__w3,(__w3&1u)!=0u);if((__w3&~1u)!=lr){
                    // The guarded range runs from 0x20754AE up to but not including 0x20754DC.
                    if ((__w3&~1u)>=0x20754AE && (__w3&~1u)<0x20754DC) throw JumpError("FUN_020754AC", 0x20754D2u, __w3);
                    uint __rt=ctx.R14;
                    IndirectJump(ctx,__w3);TailJump(ctx,__rt,lr);
                }ctx.WriteCPSR((ctx.CPSR&~0x20u)|((__w3&1u)<<5),0xFF);
        }
        // Label: FUN_020754DC
        // Offset: 0x20754DC
        public static void FUN_020754DC(RecompContext ctx) {
            NoteEntry(0x20754DC);
            var lr=ctx.R14&~1u;
            if (!HasPendingResume || !TakePendingResume(0x20754E6)) {
                Scheduler.Cycles+=FetchCycles(0x20754C0,2,true)+FetchCycles(0x20754E0,3,true);
                NoteBlock(ctx,0x20754DC);
                if (Scheduler.Cycles>=Scheduler.NextEvent) HandleEvents(ctx,0x20754DC);
                {var __sp=ctx.R13;var __ea=__sp-8u;Memory.Write32(__ea+0u,ctx.R4);Memory.Write32(__ea+4u,ctx.R14);Scheduler.Cycles-=SequentialSaving(__ea,2,true);ctx.R13=__sp-8u;}
                // This routine follows FUN_0207549C step for step. Only its resume address and
                // guarded range are its own.
                ctx.R4=ctx.R0;
                {var a=ctx.R4;var b=4u;var sum=a+b;ctx.N=(int)sum<0;ctx.Z=sum==0;ctx.C=sum<a;ctx.V=(int)((a^sum)&(b^sum))<0;ctx.R0=sum;}
                Scheduler.Cycles+=JumpCycles(0x202E040,true);
                ctx.R14=0x20754E7u;
                PushActiveCall(0x20754E6);Funcs.FUN_0202E040(ctx);PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x20754E6)) return;
            }
            Scheduler.Cycles+=1+FetchCycles(0x20754E0,2,true);
            uint __h=ctx.R4;uint __x=0u;uint __d=__h+__x;ctx.N=(int)__d<0;ctx.Z=__d==0;ctx.C=__d<__h;ctx.V=(int)((__h^__d)&(__x^__d))<0;ctx.R0=__d;
            uint __ab3=ctx.R13;uint __ea3=__ab3;ctx.R4=Memory.Read32(__ea3+0u);uint __w3=Memory.Read32(__ea3+4u);Scheduler.Cycles-=SequentialSaving(__ea3,2,false);ctx.R13=__ab3+8u;Scheduler.Cycles+=JumpCycles(__w3,(__w3&1u)!=0u);if((__w3&~1u)!=lr){
                    // An inner return address between 0x20754DE and 0x20754E9 raises JumpError.
                    if ((__w3&~1u)>=0x20754DE && (__w3&~1u)<0x20754EA) throw JumpError("FUN_020754DC", 0x20754E8u, __w3);
                    uint __rt=ctx.R14;
                    IndirectJump(ctx,__w3);TailJump(ctx,__rt,lr);
                }ctx.WriteCPSR((ctx.CPSR&~0x20u)|((__w3&1u)<<5),0xFF);
        }
        // Label: FUN_020754EC
        // Offset: 0x20754EC
        public static void FUN_020754EC(RecompContext ctx) {
            NoteEntry(0x20754EC);
            var lr=ctx.R14&~1u;
            if (!HasPendingResume || !TakePendingResume(0x20754FC)) {
                Scheduler.Cycles+=FetchCycles(0x20754E0,8,true);
                NoteBlock(ctx,0x20754EC);
                if (Scheduler.Cycles>=Scheduler.NextEvent) HandleEvents(ctx,0x20754EC);
                {var __sp=ctx.R13;var __ea=__sp-16u;Memory.Write32(__ea+0u,ctx.R3);Memory.Write32(__ea+4u,ctx.R4);Memory.Write32(__ea+8u,ctx.R5);Memory.Write32(__ea+12u,ctx.R14);Scheduler.Cycles-=SequentialSaving(__ea,4,true);ctx.R13=__sp-16u;}
                ctx.R5=ctx.R0;
                Scheduler.Cycles+=ReadWordCycles(0x2075514);
                // The first-word constant here is 0x21047E0, and after the call it becomes
                // 0x21047A0.
                ctx.R0=0x21047E0u;
                ctx.R4=ctx.R1;
                Memory.Write32(ctx.R5,ctx.R0);
                {var a=ctx.R5;var b=4u;var sum=a+b;ctx.N=(int)sum<0;ctx.Z=sum==0;ctx.C=sum<a;ctx.V=(int)((a^sum)&(b^sum))<0;ctx.R0=sum;}
                Scheduler.Cycles+=JumpCycles(0x202DFB8,true);
                ctx.R14=0x20754FDu;
                PushActiveCall(0x20754FC);Funcs.FUN_0202DFB8(ctx);PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x20754FC)) return;
            }
            Scheduler.Cycles+=1+FetchCycles(0x20754E0,2,true)+FetchCycles(0x2075500,10,true);
            ctx.R1=0u;
            ctx.R0=ctx.R5;
            ctx.R1=~ctx.R1;
            ctx.R0=ctx.R0+164u;
            // Offset 164 again receives 0xFFFFFFFF before offset 168 takes the R1 argument.
            Memory.Write32(ctx.R0,ctx.R1);
            Scheduler.Cycles+=ReadWordCycles(0x2075518);
            ctx.R0=0x21047A0u;
            Memory.Write32(ctx.R5,ctx.R0);
            ctx.R0=ctx.R5;
            ctx.R0=ctx.R0+168u;
            Memory.Write32(ctx.R0,ctx.R4);
            uint __h=ctx.R5;uint __x=0u;uint __d=__h+__x;ctx.N=(int)__d<0;ctx.Z=__d==0;ctx.C=__d<__h;ctx.V=(int)((__h^__d)&(__x^__d))<0;ctx.R0=__d;
            uint __ab3=ctx.R13;uint __ea3=__ab3;ctx.R3=Memory.Read32(__ea3+0u);ctx.R4=Memory.Read32(__ea3+4u);ctx.R5=Memory.Read32(__ea3+8u);uint __w3=Memory.Read32(__ea3+12u);Scheduler.Cycles-=SequentialSaving(__ea3,4,false);ctx.R13=__ab3+16u;Scheduler.Cycles+=JumpCycles(__w3,(__w3&1u)!=0u);if((__w3&~1u)!=lr){
                    // The guarded range runs from 0x20754EE up to but not including 0x207551C.
                    if ((__w3&~1u)>=0x20754EE && (__w3&~1u)<0x207551C) throw JumpError("FUN_020754EC", 0x2075512u, __w3);
                    uint __rt=ctx.R14;
                    IndirectJump(ctx,__w3);TailJump(ctx,__rt,lr);
                }ctx.WriteCPSR((ctx.CPSR&~0x20u)|((__w3&1u)<<5),0xFF);
        }
        // Label: FUN_0207551C
        // Offset: 0x207551C
        public static void FUN_0207551C(RecompContext ctx) {
            NoteEntry(0x207551C);
            var lr=ctx.R14&~1u;
            if (!HasPendingResume || !TakePendingResume(0x2075526)) {
                Scheduler.Cycles+=FetchCycles(0x2075500,2,true)+FetchCycles(0x2075520,3,true);
                NoteBlock(ctx,0x207551C);
                if (Scheduler.Cycles>=Scheduler.NextEvent) HandleEvents(ctx,0x207551C);
                {var __sp=ctx.R13;var __ea=__sp-8u;Memory.Write32(__ea+0u,ctx.R4);Memory.Write32(__ea+4u,ctx.R14);Scheduler.Cycles-=SequentialSaving(__ea,2,true);ctx.R13=__sp-8u;}
                // Keeps the object pointer in R4 so that it can be returned after FUN_0202E040.
                ctx.R4=ctx.R0;
                {var a=ctx.R4;var b=4u;var sum=a+b;ctx.N=(int)sum<0;ctx.Z=sum==0;ctx.C=sum<a;ctx.V=(int)((a^sum)&(b^sum))<0;ctx.R0=sum;}
                Scheduler.Cycles+=JumpCycles(0x202E040,true);
                ctx.R14=0x2075527u;
                PushActiveCall(0x2075526);Funcs.FUN_0202E040(ctx);PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x2075526)) return;
            }
            Scheduler.Cycles+=1+FetchCycles(0x2075520,2,true);
            uint __h=ctx.R4;uint __x=0u;uint __d=__h+__x;ctx.N=(int)__d<0;ctx.Z=__d==0;ctx.C=__d<__h;ctx.V=(int)((__h^__d)&(__x^__d))<0;ctx.R0=__d;
            uint __ab3=ctx.R13;uint __ea3=__ab3;ctx.R4=Memory.Read32(__ea3+0u);uint __w3=Memory.Read32(__ea3+4u);Scheduler.Cycles-=SequentialSaving(__ea3,2,false);ctx.R13=__ab3+8u;Scheduler.Cycles+=JumpCycles(__w3,(__w3&1u)!=0u);if((__w3&~1u)!=lr){
                    // An inner return address from 0x207551E up to but not including 0x207552A
                    // raises JumpError.
                    if ((__w3&~1u)>=0x207551E && (__w3&~1u)<0x207552A) throw JumpError("FUN_0207551C", 0x2075528u, __w3);
                    uint __rt=ctx.R14;
                    IndirectJump(ctx,__w3);TailJump(ctx,__rt,lr);
                }ctx.WriteCPSR((ctx.CPSR&~0x20u)|((__w3&1u)<<5),0xFF);
        }
    }
}
