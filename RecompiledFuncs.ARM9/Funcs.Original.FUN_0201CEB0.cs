/*
 * Fills a destination record passed in R0 from a source record passed in R1, working on the
 * emulated ARM registers in ctx and on emulated memory. It first makes one call with the
 * destination, 0 and 0x1B0. It then stores pointers taken from the source and from the block at
 * source+4, and three words looked up in fixed tables by bytes of that block. Four low flag bits
 * of the source's first word become bits of the destination word at 0x8; then an optional function
 * pointer from the source runs, then FUN_0201CE7C, and bit 0 of the source's first word is
 * cleared. Each block charges its fetch and jump cost to Scheduler.Cycles, and each call site has
 * a label that a pending resume or an unwinding call can return to.
 */
using LibRecomp;
using LibRecomp.ARM9;
using Scheduler = NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Runs as one emulated call: arguments arrive and results leave only through the registers
        /// in ctx and emulated memory.
        /// </summary>
        public static void FUN_0201CEB0(RecompContext ctx) {
            // 33672880 is 0x0201CEB0, the address in the method's name; the label addresses used
            // below are given in decimal in the same way.
            Recomp.NoteEntry(33672880u);
            // Keeps the caller's return address with the Thumb bit cleared; the epilogue compares
            // the popped return address with it to tell a plain return from a jump elsewhere.
            uint entryReturn = ctx.R14 & 4294967294u;
            // When an earlier run was interrupted, execution restarts at the label matching the
            // pending resume address instead of at the prologue, e.g. 33672898 is 0x0201CEC2.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33672898u)) goto LAB_0201CEC2;
                if (Recomp.TakePendingResume(33672916u)) goto LAB_0201CECC;
                if (Recomp.TakePendingResume(33672922u)) goto LAB_0201CED6;
                if (Recomp.TakePendingResume(33672936u)) goto LAB_0201CEE0;
                if (Recomp.TakePendingResume(33672938u)) goto LAB_0201CEE6;
                if (Recomp.TakePendingResume(33672960u)) goto LAB_0201CEF0;
                if (Recomp.TakePendingResume(33672962u)) goto LAB_0201CEF6;
                if (Recomp.TakePendingResume(33672984u)) goto LAB_0201CF00;
                if (Recomp.TakePendingResume(33672986u)) goto LAB_0201CF06;
                if (Recomp.TakePendingResume(33673096u)) goto LAB_0201CF78;
                if (Recomp.TakePendingResume(33673110u)) goto LAB_0201CF86;
                if (Recomp.TakePendingResume(33673126u)) goto LAB_0201CF96;
                if (Recomp.TakePendingResume(33673142u)) goto LAB_0201CFA6;
                if (Recomp.TakePendingResume(33673158u)) goto LAB_0201CFB6;
                if (Recomp.TakePendingResume(33673168u)) goto LAB_0201CFC0;
                if (Recomp.TakePendingResume(33673174u)) goto LAB_0201CFC6;
            }
            // Charges the fetch cost of the entry block first, so the event check below already
            // includes it.
            Scheduler.Cycles+=CPUTiming.FetchCycles(33672864u,8, true)+
                CPUTiming.FetchCycles(33672896u,1, true);
            Recomp.NoteBlock(ctx,33672880u);
            // Lets pending scheduler events run once the cycle counter has reached the next event
            // time.
            if(Scheduler.Cycles>=Scheduler.NextEvent){
                Recomp.HandleEvents(ctx,33672880u);
            }
            // Emulates a push of R3, R4, R5 and LR as four words at ascending addresses below SP,
            // then lowers SP by 0x10 so the epilogue can pop them in the same order.
            uint ctx_r13_u32 = ctx.R13;
            Write32((ctx_r13_u32 - 0x10),ctx.R3);
            Write32(((ctx_r13_u32 - 0x10) + 0x4),ctx.R4);
            Write32(((ctx_r13_u32 - 0x10) + 0x8),ctx.R5);
            Write32(((ctx_r13_u32 - 0x10) + 0xc),ctx.R14);
            // Credits back the saving for four sequential stores, so the block is not charged as
            // four separate accesses.
            Scheduler.Cycles-=CPUTiming.SequentialSaving((ctx_r13_u32 - 0x10),4,true);
            ctx.R13 = (ctx.R13 - 0x10);
            // From here R5 holds the destination pointer and R4 the source pointer, which is why
            // both registers were saved.
            ctx.R5 = ctx.R0;
            ctx.R2 = 0x1b;
            ctx.R4 = ctx.R1;
            ctx.R0 = 0;
            {
                // Copies R5 into R1 as the second call argument; with an addend of 0 the result
                // equals R5, so the overflow test gives V = false.
                uint uTest97987_x = ((uint)ctx.R5);
                uint uTest97987_y = ((uint)0x0);
                uint uTest97987_res = (uTest97987_x + uTest97987_y);
                ctx.V = unchecked((((int)((uTest97987_x ^ uTest97987_res) & (uTest97987_y ^ uTest97987_res)))) < 0);
                ctx.R1 = uTest97987_res;
            }
            {
                // R2 becomes 0x1B << 4 = 0x1B0 (432); C takes bit 28 of 0x1B, the last bit shifted
                // out, which is 0, and N and Z come out false.
                uint uTest97987_res = (((uint)ctx.R2) << 4);
                ctx.N = unchecked(((int)uTest97987_res)<0);
                ctx.Z = uTest97987_res==0x0;
                ctx.C = (ctx.R2 & 0x10000000)!=0;
                ctx.R2 = uTest97987_res;
            }
            Scheduler.Cycles+=2;
            // Return address 33672899 is the resume label 0x0201CEC2 plus 1, the low bit marking
            // Thumb state.
            ctx.R14 = 33672899u;
            // Call arguments are R0 = 0, R1 = destination, R2 = 0x1B0; Push/PopActiveCall bracket
            // the call so an unwinding can be matched to this site.
            Recomp.PushActiveCall(33672898u); Funcs.FUN_01FF9814(ctx); Recomp.PopActiveCall();
            // If the callee is unwinding, execution continues at LAB_0201CEC2 only when
            // TryResumeAt accepts this site; otherwise the method returns at once, before its own
            // epilogue runs.
            if(Recomp.IsUnwinding){if(!Recomp.TryResumeAt(33672898u)) return;}
            LAB_0201CEC2:
            Scheduler.Cycles+=CPUTiming.FetchCycles(33672896u,8, true);
            // Writes 1 to destination offsets 0x8 and 0xDC; offset 0x8 is the word that the flag
            // tests near the end OR their bits into.
            ctx.R1 = 1;
            ctx.R0 = ctx.R5;
            {
                
                int iTest97994_x = ((int)ctx.R0);
                int iTest97994_z = (iTest97994_x + 0xdc);
                ctx.R0 = (uint)iTest97994_z;
            }
            Write32((ctx.R5 + 0x8),ctx.R1);
            Write32(ctx.R0,ctx.R1);
            // Destination offset 0 gets the source word at 0x30 when it is nonzero; when it is
            // zero, LAB_0201CECC computes a fallback value.
            ctx.R0 = (uint)(Word(ctx.R4+0x30));
            uint uTest98002_res = ctx.R0;
            ctx.Z = uTest98002_res==0x0;
            if(ctx.Z){
                Scheduler.Cycles+=CPUTiming.JumpCycles(33672916, true);
                goto LAB_0201CECC;
            }
            Scheduler.Cycles+=CPUTiming.FetchCycles(33672896u,1, true);
            Scheduler.Cycles+=CPUTiming.JumpCycles(33672922, true);
            goto LAB_0201CED6;
            LAB_0201CECC:
            Scheduler.Cycles+=CPUTiming.FetchCycles(33672896u,3, true);
            // Fallback adds the word at block+4 to the block pointer taken from source+4, e.g.
            // block 0x02100000 holding 0x20 gives 0x02100020.
            ctx.R1 = (uint)(Word(ctx.R4+0x4));
            ctx.R0 = (uint)(Word(ctx.R1+0x4));
            {
                
                int iTest98009_x = ((int)ctx.R1);
                int iTest98009_z = (iTest98009_x + (int)ctx.R0);
                ctx.R0 = (uint)iTest98009_z;
            }
            LAB_0201CED6:
            Scheduler.Cycles+=CPUTiming.FetchCycles(33672896u,3, true)+
                CPUTiming.FetchCycles(33672928u,2, true);
            // Destination offset 0 receives the value chosen above, and offset 4 a pointer back to
            // the source record.
            Write32(ctx.R5,ctx.R0);
            Write32((ctx.R5 + 0x4),ctx.R4);
            // Destination 0xFC gets block+0x40, or 0 when the source's block pointer is zero.
            ctx.R1 = (uint)(Word(ctx.R4+0x4));
            uint uTest98016_res = ctx.R1;
            ctx.Z = uTest98016_res==0x0;
            if(ctx.Z){
                Scheduler.Cycles+=CPUTiming.JumpCycles(33672936, true);
                goto LAB_0201CEE0;
            }
            Scheduler.Cycles+=CPUTiming.FetchCycles(33672928u,2, true);
            {
                
                int iTest98024_x = ((int)ctx.R1);
                const int iTest98024_y = 0x40;
                int iTest98024_z = (iTest98024_x+iTest98024_y);
                ctx.R1 = (uint)iTest98024_z;
            }
            Scheduler.Cycles+=CPUTiming.JumpCycles(33672938, true);
            goto LAB_0201CEE6;
            LAB_0201CEE0:
            Scheduler.Cycles+=CPUTiming.FetchCycles(33672928u,1, true);
            ctx.R1 = 0;
            LAB_0201CEE6:
            Scheduler.Cycles+=CPUTiming.FetchCycles(33672928u,6, true);
            ctx.R0 = ctx.R5;
            {
                
                int iTest98033_x = ((int)ctx.R0);
                int iTest98033_z = (iTest98033_x + 0xfc);
                ctx.R0 = (uint)iTest98033_z;
            }
            Write32(ctx.R0,ctx.R1);
            // Destination 0x100 (1 << 8) gets the block pointer plus the word at block+8, and
            // stays 0 when either is zero, so a zero offset never yields the block's own address.
            ctx.R1 = (uint)(Word(ctx.R4+0x4));
            uint uTest98037_res = ctx.R1;
            ctx.Z = uTest98037_res==0x0;
            if(ctx.Z){
                Scheduler.Cycles+=CPUTiming.JumpCycles(33672960, true);
                goto LAB_0201CEF0;
            }
            Scheduler.Cycles+=CPUTiming.FetchCycles(33672928u,3, true);
            ctx.R0 = (uint)(Word(ctx.R1+0x8));
            {
                uint uTest98041_res = ctx.R0;
                ctx.Z = uTest98041_res==0x0;
            }
            if(ctx.Z){
                Scheduler.Cycles+=CPUTiming.JumpCycles(33672960, true);
                goto LAB_0201CEF0;
            }
            Scheduler.Cycles+=CPUTiming.FetchCycles(33672928u,2, true);
            {
                
                int iTest98045_x = ((int)ctx.R1);
                int iTest98045_y = ((int)ctx.R0);
                int iTest98045_z = (iTest98045_x+iTest98045_y);
                ctx.R1 = (uint)iTest98045_z;
            }
            Scheduler.Cycles+=CPUTiming.JumpCycles(33672962, true);
            goto LAB_0201CEF6;
            LAB_0201CEF0:
            Scheduler.Cycles+=CPUTiming.FetchCycles(33672960u,1, true);
            ctx.R1 = 0;
            LAB_0201CEF6:
            Scheduler.Cycles+=CPUTiming.FetchCycles(33672960u,6, true);
            ctx.R0 = 1;
            ctx.R0 = (ctx.R0 << 0x8);
            Write32((ctx.R5 + ctx.R0),ctx.R1);
            // Same pattern for destination 0x104 using the word at block+0xC.
            ctx.R1 = (uint)(Word(ctx.R4+0x4));
            uint uTest98049_res = ctx.R1;
            ctx.Z = uTest98049_res==0x0;
            if(ctx.Z){
                Scheduler.Cycles+=CPUTiming.JumpCycles(33672984, true);
                goto LAB_0201CF00;
            }
            Scheduler.Cycles+=CPUTiming.FetchCycles(33672960u,3, true);
            ctx.R0 = (uint)(Word(ctx.R1+0xc));
            {
                uint uTest98053_res = ctx.R0;
                ctx.Z = uTest98053_res==0x0;
            }
            if(ctx.Z){
                Scheduler.Cycles+=CPUTiming.JumpCycles(33672984, true);
                goto LAB_0201CF00;
            }
            Scheduler.Cycles+=CPUTiming.FetchCycles(33672960u,2, true);
            {
                
                int iTest98057_x = ((int)ctx.R1);
                int iTest98057_y = ((int)ctx.R0);
                int iTest98057_z = (iTest98057_x+iTest98057_y);
                ctx.R0 = (uint)iTest98057_z;
            }
            Scheduler.Cycles+=CPUTiming.JumpCycles(33672986, true);
            goto LAB_0201CF06;
            LAB_0201CF00:
            Scheduler.Cycles+=CPUTiming.FetchCycles(33672960u,1, true);
            ctx.R0 = 0;
            LAB_0201CF06:
            Scheduler.Cycles+=CPUTiming.FetchCycles(33672960u,3, true)+
                CPUTiming.FetchCycles(33672992u,16, true)+
                CPUTiming.FetchCycles(33673024u,16, true)+
                CPUTiming.FetchCycles(33673056u,3, true);
            // R1 = 65 << 2 = 0x104 serves as a base: the next stores add 0xC, 0x10, 0x14, 0x4 and
            // 0x8 to reach offsets 0x110, 0x114, 0x118, 0x108 and 0x10C.
            ctx.R1 = 65;
            ctx.R1 = (ctx.R1 << 0x2);
            Write32((ctx.R5 + ctx.R1),ctx.R0);
            ctx.R0 = (uint)(Word(ctx.R4+0x4));
            // The byte at block+0x15 times 4 indexes a word table at 34580148, and the word read
            // goes to destination 0x110; index byte 3 reads from 34580148 + 12.
            ctx.R0 = (uint)(Read8((ctx.R0 + 0x15)));
            ctx.R2 = (ctx.R0 << 0x2);
            // Charges the literal-pool load that supplies the table base.
            Scheduler.Cycles+=CPUTiming.ReadWordCycles(33673184);
            ctx.R0 = 34580148;
            ctx.R2 = (uint)(Word(ctx.R0+ctx.R2));
            ctx.R0 = ctx.R1;
            {
                
                int iTest98067_x = ((int)ctx.R0);
                const int iTest98067_y = 0xc;
                int iTest98067_z = (iTest98067_x+iTest98067_y);
                ctx.R0 = (uint)iTest98067_z;
            }
            Write32((ctx.R5 + ctx.R0),ctx.R2);
            ctx.R0 = (uint)(Word(ctx.R4+0x4));
            // The same byte indexes a second word table at 34580136, whose entry goes to
            // destination 0x114.
            ctx.R0 = (uint)(Read8((ctx.R0 + 0x15)));
            ctx.R2 = (ctx.R0 << 0x2);
            Scheduler.Cycles+=CPUTiming.ReadWordCycles(33673188);
            ctx.R0 = 34580136;
            ctx.R2 = (uint)(Word(ctx.R0+ctx.R2));
            ctx.R0 = ctx.R1;
            {
                
                int iTest98074_x = ((int)ctx.R0);
                const int iTest98074_y = 0x10;
                int iTest98074_z = (iTest98074_x+iTest98074_y);
                ctx.R0 = (uint)iTest98074_z;
            }
            Write32((ctx.R5 + ctx.R0),ctx.R2);
            ctx.R0 = (uint)(Word(ctx.R4+0x4));
            // The byte at block+0x16 indexes a third word table at 34580160, whose entry goes to
            // destination 0x118.
            ctx.R0 = (uint)(Read8((ctx.R0 + 0x16)));
            ctx.R2 = (ctx.R0 << 0x2);
            Scheduler.Cycles+=CPUTiming.ReadWordCycles(33673192);
            ctx.R0 = 34580160;
            ctx.R2 = (uint)(Word(ctx.R0+ctx.R2));
            ctx.R0 = ctx.R1;
            {
                
                int iTest98081_x = ((int)ctx.R0);
                const int iTest98081_y = 0x14;
                int iTest98081_z = (iTest98081_x+iTest98081_y);
                ctx.R0 = (uint)iTest98081_z;
            }
            Write32((ctx.R5 + ctx.R0),ctx.R2);
            // Copies the block words at 0x1C and 0x20 to destination 0x108 and 0x10C.
            ctx.R0 = (uint)(Word(ctx.R4+0x4));
            ctx.R2 = (uint)(Word(ctx.R0+0x1c));
            {
                
                int iTest98085_x = ((int)ctx.R1);
                const int iTest98085_y = 0x4;
                int iTest98085_z = (iTest98085_x+iTest98085_y);
                ctx.R0 = (uint)iTest98085_z;
            }
            Write32((ctx.R5 + ctx.R0),ctx.R2);
            ctx.R0 = (uint)(Word(ctx.R4+0x4));
            // R1 ends as 0x10C here, but the next load overwrites it with the source word at 0x20.
            uint nOut98086 = ctx.R1;
            {
                
                int iTest98088_x = ((int)nOut98086);
                const int iTest98088_y = 0x8;
                int iTest98088_z = (iTest98088_x+iTest98088_y);
                nOut98086 = (uint)iTest98088_z;
            }
            ctx.R1 = nOut98086;
            ctx.R0 = (uint)(Word(ctx.R0+0x20));
            Write32((ctx.R5 + nOut98086),ctx.R0);
            // The slot store below runs only when the source word at 0x20 is nonzero and the byte
            // at source+0x24 is below 32.
            ctx.R1 = (uint)(Word(ctx.R4+0x20));
            uint uTest98091_res = ctx.R1;
            ctx.Z = uTest98091_res==0x0;
            if(ctx.Z){
                Scheduler.Cycles+=CPUTiming.JumpCycles(33673096, true);
                goto LAB_0201CF78;
            }
            Scheduler.Cycles+=CPUTiming.FetchCycles(33673056u,5, true);
            ctx.R0 = ctx.R4;
            {
                
                int iTest98097_x = ((int)ctx.R0);
                const int iTest98097_y = 0x24;
                int iTest98097_z = (iTest98097_x+iTest98097_y);
                ctx.R0 = (uint)iTest98097_z;
            }
            ctx.R0 = (uint)(Read8((ctx.R0)));
            uint uTest98099_x = ctx.R0;
            // Unsigned compare, so any index of 32 or more skips the stores; this keeps word slots
            // within 0xC..0x8B and byte slots within 0x8C..0xAB.
            ctx.C = uTest98099_x >= 0x20;
            if(ctx.C){
                Scheduler.Cycles+=CPUTiming.JumpCycles(33673096, true);
                goto LAB_0201CF78;
            }
            Scheduler.Cycles+=CPUTiming.FetchCycles(33673056u,8, true)+
                CPUTiming.FetchCycles(33673088u,4, true);
            // Index 5 stores the source word at 0x20 into destination 0xC + 20 = 0x20, and the
            // byte at source+0x25 into destination 0x8C + 5 = 0x91.
            ctx.R0 = (ctx.R0 << 0x2);
            ctx.R0 = (ctx.R5 + ctx.R0);
            Write32((ctx.R0 + 0xc),ctx.R1);
            ctx.R0 = ctx.R4;
            {
                
                int iTest98106_x = ((int)ctx.R0);
                const int iTest98106_y = 0x25;
                int iTest98106_z = (iTest98106_x+iTest98106_y);
                ctx.R0 = (uint)iTest98106_z;
            }
            ctx.R1 = (uint)(Read8((ctx.R0)));
            ctx.R0 = ctx.R4;
            {
                
                int iTest98111_x = ((int)ctx.R0);
                const int iTest98111_y = 0x24;
                int iTest98111_z = (iTest98111_x+iTest98111_y);
                ctx.R0 = (uint)iTest98111_z;
            }
            ctx.R0 = (uint)(Read8((ctx.R0)));
            ctx.R0 = (ctx.R5 + ctx.R0);
            {
                
                int iTest98117_x = ((int)ctx.R0);
                const int iTest98117_y = 0x8c;
                int iTest98117_z = (iTest98117_x+iTest98117_y);
                ctx.R0 = (uint)iTest98117_z;
            }
            Write8((ctx.R0),((byte)ctx.R1));
            LAB_0201CF78:
            Scheduler.Cycles+=CPUTiming.FetchCycles(33673088u,3, true);
            // Shifting left by 31 keeps only bit 0, so Z is set when bit 0 of the source's first
            // word is clear; when that bit is set, 0x80 is ORed into destination word 0x8.
            ctx.R1 = (uint)(Word(ctx.R4));
            ctx.Z = (ctx.R1 << 0x1f)==0x0;
            ctx.R1 = (ctx.R1 << 0x1f);
            if(ctx.Z){
                Scheduler.Cycles+=CPUTiming.JumpCycles(33673110, true);
                goto LAB_0201CF86;
            }
            Scheduler.Cycles+=CPUTiming.FetchCycles(33673088u,4, true);
            ctx.R1 = (uint)(Word(ctx.R5+0x8));
            ctx.R0 = 128;
            {
                uint uTest98130_res = (ctx.R0 | ctx.R1);
                ctx.R0 = uTest98130_res;
            }
            Write32((ctx.R5 + 0x8),ctx.R0);
            LAB_0201CF86:
            Scheduler.Cycles+=CPUTiming.FetchCycles(33673088u,4, true);
            // Bit 1 of the source's first word maps to 2 + 0xFE = 0x100 in destination word 0x8.
            ctx.R1 = (uint)(Word(ctx.R4));
            ctx.R0 = 2;
            {
                uint uTest98138_res = (ctx.R1 & ctx.R0);
                ctx.Z = uTest98138_res==0x0;
            }
            if(ctx.Z){
                Scheduler.Cycles+=CPUTiming.JumpCycles(33673126, true);
                goto LAB_0201CF96;
            }
            Scheduler.Cycles+=CPUTiming.FetchCycles(33673088u,1, true)+
                CPUTiming.FetchCycles(33673120u,3, true);
            ctx.R1 = (uint)(Word(ctx.R5+0x8));
            {
                
                int iTest98142_x = ((int)ctx.R0);
                const int iTest98142_y = 0xfe;
                int iTest98142_z = (iTest98142_x+iTest98142_y);
                ctx.R0 = (uint)iTest98142_z;
            }
            {
                uint uTest98144_res = (ctx.R0 | ctx.R1);
                ctx.R0 = uTest98144_res;
            }
            Write32((ctx.R5 + 0x8),ctx.R0);
            LAB_0201CF96:
            Scheduler.Cycles+=CPUTiming.FetchCycles(33673120u,4, true);
            // Bit 2 maps to 4 << 7 = 0x200.
            ctx.R1 = (uint)(Word(ctx.R4));
            ctx.R0 = 4;
            {
                uint uTest98150_res = (ctx.R1 & ctx.R0);
                ctx.Z = uTest98150_res==0x0;
            }
            if(ctx.Z){
                Scheduler.Cycles+=CPUTiming.JumpCycles(33673142, true);
                goto LAB_0201CFA6;
            }
            Scheduler.Cycles+=CPUTiming.FetchCycles(33673120u,4, true);
            ctx.R1 = (uint)(Word(ctx.R5+0x8));
            ctx.R0 = (ctx.R0 << 0x7);
            {
                uint uTest98154_res = (ctx.R0 | ctx.R1);
                ctx.R0 = uTest98154_res;
            }
            Write32((ctx.R5 + 0x8),ctx.R0);
            LAB_0201CFA6:
            Scheduler.Cycles+=CPUTiming.FetchCycles(33673120u,4, true);
            // Bit 3 maps to 8 << 7 = 0x400, so source flags 0b1011 turn the 1 written earlier into
            // 1 | 0x80 | 0x100 | 0x400 = 0x581.
            ctx.R1 = (uint)(Word(ctx.R4));
            ctx.R0 = 8;
            {
                uint uTest98162_res = (ctx.R1 & ctx.R0);
                ctx.Z = uTest98162_res==0x0;
            }
            if(ctx.Z){
                Scheduler.Cycles+=CPUTiming.JumpCycles(33673158, true);
                goto LAB_0201CFB6;
            }
            Scheduler.Cycles+=CPUTiming.FetchCycles(33673120u,1, true)+
                CPUTiming.FetchCycles(33673152u,3, true);
            ctx.R1 = (uint)(Word(ctx.R5+0x8));
            ctx.R0 = (ctx.R0 << 0x7);
            {
                uint uTest98166_res = (ctx.R0 | ctx.R1);
                ctx.R0 = uTest98166_res;
            }
            Write32((ctx.R5 + 0x8),ctx.R0);
            LAB_0201CFB6:
            Scheduler.Cycles+=CPUTiming.FetchCycles(33673152u,3, true);
            // When the source word at 0x28 is nonzero, it is called as a function with the
            // destination in R0; LookupFunc resolves the target, and the target's low bit selects
            // the Thumb or ARM jump cost.
            ctx.R1 = (uint)(Word(ctx.R4+0x28));
            uint uTest98174_res = ctx.R1;
            ctx.Z = uTest98174_res==0x0;
            if(ctx.Z){
                Scheduler.Cycles+=CPUTiming.JumpCycles(33673168, true);
                goto LAB_0201CFC0;
            }
            Scheduler.Cycles+=CPUTiming.FetchCycles(33673152u,2, true);
            {
                
                uint uTest98180_x = ((uint)ctx.R5);
                uint uTest98180_y = ((uint)0x0);
                uint uTest98180_res = (uTest98180_x + uTest98180_y);
                ctx.N = unchecked(((int)uTest98180_res)<0);
                ctx.Z = uTest98180_res==0x0;
                ctx.C = uTest98180_res<uTest98180_x;
                ctx.V = unchecked((((int)((uTest98180_x ^ uTest98180_res) & (uTest98180_y ^ uTest98180_res)))) < 0);
                ctx.R0 = uTest98180_res;
            }
            uint functionPtr98183 = (uint)ctx.R1;
            // Return address 33673169 is LAB_0201CFC0 plus the Thumb bit.
            ctx.R14 = 33673169u;
            Scheduler.Cycles+=CPUTiming.JumpCycles(functionPtr98183,(functionPtr98183 & 1) != 0); Recomp.LookupFunc(functionPtr98183)(ctx);
            // Same unwinding rule as the first call, resuming at LAB_0201CFC0.
            if(Recomp.IsUnwinding){if(!Recomp.TryResumeAt(33673168u)) return;}
            LAB_0201CFC0:
            Scheduler.Cycles+=CPUTiming.FetchCycles(33673152u,3, true);
            {
                
                uint uTest98195_x = ((uint)ctx.R5);
                uint uTest98195_y = ((uint)0x0);
                uint uTest98195_res = (uTest98195_x + uTest98195_y);
                ctx.N = unchecked(((int)uTest98195_res)<0);
                ctx.Z = uTest98195_res==0x0;
                ctx.C = uTest98195_res<uTest98195_x;
                ctx.V = unchecked((((int)((uTest98195_x ^ uTest98195_res) & (uTest98195_y ^ uTest98195_res)))) < 0);
                ctx.R0 = uTest98195_res;
            }
            // Charges the branch to 33672828 (0x0201CE7C), the callee's address, then calls it
            // with the destination in R0.
            Scheduler.Cycles+=CPUTiming.JumpCycles(33672828, true);
            ctx.R14 = 33673175u;
            Recomp.PushActiveCall(33673174u); Funcs.FUN_0201CE7C(ctx); Recomp.PopActiveCall();
            if(Recomp.IsUnwinding){if(!Recomp.TryResumeAt(33673174u)) return;}
            LAB_0201CFC6:
            Scheduler.Cycles+=1+
                CPUTiming.FetchCycles(33673152u,5, true);
            // After both calls, clears bit 0 of the source's first word, the bit that was mapped
            // to 0x80 above; N and Z are set here but not read before the return.
            ctx.R1 = (uint)(Word(ctx.R4));
            ctx.R0 = 1;
            {
                uint uTest98207_res = (ctx.R1 & (~ctx.R0));
                ctx.N = unchecked(((int)uTest98207_res)<0);
                ctx.Z = uTest98207_res==0x0;
                ctx.R1 = uTest98207_res;
            }
            Write32(ctx.R4,ctx.R1);
            // Pops the four words saved by the prologue into R3, R4, R5 and a return address, then
            // raises SP by 0x10.
            uint nOut98209 = (uint)ctx.R13;
            ctx.R3 = Read32(nOut98209);
            ctx.R4 = Read32(nOut98209+0x4);
            ctx.R5 = Read32(nOut98209+0x8);
            uint nOut98215 = Read32(nOut98209+0xc);
            Scheduler.Cycles-=CPUTiming.SequentialSaving(nOut98209,4,false);
            nOut98209 = (nOut98209 + 0x10);
            ctx.R13 = nOut98209;
            // Charges the return jump, with the popped address's low bit choosing the Thumb or ARM
            // cost.
            Scheduler.Cycles+=CPUTiming.JumpCycles(nOut98215,(nOut98215 & 1) != 0);
            // A popped address equal to the caller's is a plain return. An address matching an
            // internal label continues there, other addresses within 0x13A bytes after 0x0201CEB2
            // raise JumpError, and anything else runs as an indirect jump followed by a tail jump
            // toward entryReturn.
            if((nOut98215 & 0xFFFFFFFE) != entryReturn){
                switch(nOut98215 & 0xFFFFFFFE) {
                    case 33672916:
                    goto LAB_0201CECC;
                    case 33672922:
                    goto LAB_0201CED6;
                    case 33672936:
                    goto LAB_0201CEE0;
                    case 33672938:
                    goto LAB_0201CEE6;
                    case 33672960:
                    goto LAB_0201CEF0;
                    case 33672962:
                    goto LAB_0201CEF6;
                    case 33672984:
                    goto LAB_0201CF00;
                    case 33672986:
                    goto LAB_0201CF06;
                    case 33673096:
                    goto LAB_0201CF78;
                    case 33673110:
                    goto LAB_0201CF86;
                    case 33673126:
                    goto LAB_0201CF96;
                    case 33673142:
                    goto LAB_0201CFA6;
                    case 33673158:
                    goto LAB_0201CFB6;
                    case 33673168:
                    goto LAB_0201CFC0;
                    default:
                    if(((uint)((nOut98215 & 0xFFFFFFFE) - 0x201ceb2)) < 0x13a) {
                        throw Recomp.JumpError("FUN_0201CEB0", 33673182u, nOut98215);
                    } else {
                        uint return_address = (uint)ctx.R14;
                        Recomp.IndirectJump(ctx, nOut98215);
                        Recomp.TailJump(ctx, return_address, entryReturn);
                    }
                    break;
                }
            }
            // CPSR bit 5 is the Thumb state flag. It is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((nOut98215 & 1) << 5), 0xFF);
        }
    }
}
